/*
 * Downloads offline jobs and manages their local files, with most file and cache work handed to
 * IOfflineJobFileHelper under one per-instance lock. DownloadOfflineJob takes a snapshot of the
 * cached job list, then handles each selected job in turn: it refuses the job when offline or when
 * the job is already in a work list, and otherwise clears any cached job for the same device
 * before the helper downloads it. After the loop it encrypts the jobs that were downloaded,
 * deletes their decrypted copies and writes a new cache. Duplicate lookups compare device IDs
 * against the cache or a list the caller passes in. A separate method asks the server which cached
 * jobs were canceled or removed. DownloadJobSequenceArg pairs one job summary with an exception
 * slot.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Common.UIController;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.ProxyCore.OfflineJobProgramming;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.RMServer;
using Pritatro.CommonCPS.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Autofac;

namespace Pritatro.Common.ProxyCore
{
    using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
    //*************Use Lock in this class, when any method in this class is called by UI Thread.

    public class OfflineJobFileRepository: IOfflineJobFileRepository
    {
        /// <summary>
        /// Every method that touches files or the cache locks on this. Monitor locks are reentrant,
        /// so a locked method can call another locked method on the same thread, as
        /// RemoveDuplicateItem does with ClearFilesOfJob, without deadlocking.
        /// </summary>
        private readonly object SyncLock = new object();

        private readonly IDPServerAccessor _serverAccessor;
        /// <summary>
        /// This is static, so all instances share it, unlike the per-instance SyncLock. It marks a
        /// server check in progress so that ListRmServerCanceledOrDeletedOfflineJob returns at once
        /// instead of queueing another check.
        /// </summary>
        private static bool _processingRemoveJobsThatRmServerCanceledOrDeleted = false;

        private readonly PackagesDepository _packagesDepository;
        private readonly Pritatro.Common.UIController.GUIManager _guiManager;
        private readonly GUIClientManager _guiClientManager;
        private readonly System.Lazy<DPProcessorService> _dpProcessorService;
        private readonly DPWorkItemFactory _dpWorkItemFactory;
        private readonly DPWorkItemManager _dpWorkItemManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly IOfflineJobFileHelper _offlineJobFileHelper;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Only stores the injected dependencies. DPProcessorService is wrapped in Lazy, so it is
        /// not resolved while this object is being built.
        /// </summary>
        public OfflineJobFileRepository(IDPServerAccessor serverAccessor,
                                        PackagesDepository packagesDepository, 
                                        Pritatro.Common.UIController.GUIManager guiManager, 
                                        GUIClientManager guiClientManager,
                                        Lazy<DPProcessorService> dpProcessorService,
                                        DPWorkItemFactory dpWorkItemFactory,
                                        DPWorkItemManager dpWorkItemManager,
                                        AppConfiguration appConfiguration,
                                        IOfflineJobFileHelper offlineJobFileHelper,
                                        ICommonLog logger)
        {
            _serverAccessor = serverAccessor;
            _packagesDepository = packagesDepository;
            _guiManager = guiManager;
            _guiClientManager = guiClientManager;
            _dpProcessorService = dpProcessorService;
            _dpWorkItemFactory = dpWorkItemFactory;
            _dpWorkItemManager = dpWorkItemManager;
            _appConfiguration = appConfiguration;
            _offlineJobFileHelper = offlineJobFileHelper;
            _logger = logger;
        }

        public void DeleteDecryptedFiles(string jobUuid)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.DeleteDecryptedFiles(jobUuid);
            }
        }

        public bool DecryptJobFiles(string jobUuid, string inPackageName)
        {
            lock (SyncLock)
            {
                return _offlineJobFileHelper.DecryptJobFiles(jobUuid, inPackageName);
            }
        }

        private void EncryptOfflineJobs(List<OfflineJobInfoSummary> successedJobList)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.EncryptOfflineJobs(successedJobList);
            }
        }

        public void EncryptOfflineJob(string jobUuid, string packageName)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.EncryptOfflineJob(jobUuid, packageName);
            }
        }

        /// <summary>
        /// Accepts null and does nothing with it. For each entry it clears the files under that
        /// job's JobSmmry UUID and package name, re-entering SyncLock through ClearFilesOfJob.
        /// </summary>
        private void RemoveDuplicateItem(List<OfflineJobInfoSummary> duplicatedJobs)
        {
            lock (SyncLock)
            {
                if (duplicatedJobs != null)
                {
                    foreach (var job in duplicatedJobs)
                    {
                        ClearFilesOfJob(job.JobSmmry.JobUuid.ToString(), job.PackageName);
                    }
                }
            }
        }

        public void ClearFilesOfJob(string jobUuid, string packageName)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.ClearFilesOfJob(jobUuid, packageName);
            }
        }

        /// <summary>
        /// DownloadOfflineJob calls this straight after EncryptOfflineJobs, so each job is
        /// encrypted before its decrypted copies are deleted. The list must not be null; the caller
        /// always passes a constructed list, which may be empty.
        /// </summary>
        private void RemoveNoneEncryptOfflineJobs(List<OfflineJobInfoSummary> successedJobList)
        {
            lock (SyncLock)
            {
                foreach (OfflineJobInfoSummary jobInfo in successedJobList)
                {
                    DeleteDecryptedFiles(jobInfo.JobSmmry.JobUuid.ToString());
                }
            }
        }

        /// <summary>
        /// Wraps the single item in a one-element list so FindDuplicatedItem can be reused. The out
        /// list holds every local job on the same device. Any failure is rethrown as a plain
        /// Exception with a fixed message, and DownloadOfflineJob's general catch records that
        /// message.
        /// </summary>
        private bool IsJobDuplicated(OfflineJobInfoSummary item, out List<OfflineJobInfoSummary> duplicatedItem, List<OfflineJobInfoSummary> localOfflineJobs)
        {
            lock (SyncLock)
            {
                try
                {
                    duplicatedItem = this.FindDuplicatedItem(new List<OfflineJobInfoSummary>() { item }, localOfflineJobs);
                    if (duplicatedItem != null && duplicatedItem.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    throw new Exception("Checking IsJobDuplicated failed.");
                }
            }
        }

        /// <summary>
        /// Note on performance: 
        /// This is basically an N-squared loop. This can be optimized
        /// if the GUI repository is set up to use internal dictionaries
        /// where the keys are e.g. serial number. If these dictionaries
        /// already had items, it would be much easier to take one serial 
        /// number from the items to check, and look them up using it.
        /// </summary>
        public List<OfflineJobInfoSummary> FindDuplicatedItem(List<OfflineJobInfoSummary> itemsToCheck, List<OfflineJobInfoSummary> localOfflineJobs=null)
        {
            // With no local list given, the helper's cache is used. Matches for each checked item
            // are appended in order and not de-duplicated. For example, two items on device D1
            // checked against a cache that holds one D1 job give that job twice in the result.
            lock (SyncLock)
            {
                List<OfflineJobInfoSummary> duplicatedItem = new List<OfflineJobInfoSummary>();
                if (localOfflineJobs == null)
                {
                    localOfflineJobs = OfflineJobListCache();
                }
                List<OfflineJobInfoSummary> sources = localOfflineJobs;

                foreach (OfflineJobInfoSummary jobInfoSmmry in itemsToCheck)
                {
                    List<OfflineJobInfoSummary> foundItems;
                    // The device ID taken here is the summary's top-level DeviceID.
                    // HasJobForDeviceByDeviceId compares it with JobSmmry.DeviceID on the cached
                    // entries.
                    if (this.HasJobForDeviceByDeviceId(jobInfoSmmry.DeviceID, out foundItems, sources))
                    {
                        duplicatedItem.AddRange(foundItems);
                    }                                            
                }
                return duplicatedItem;
            }

        }

        /// <summary>
        /// This method returns all jobs that have the same device ID as
        /// the specified item, and are in the range to be downloaded offline.
        /// </summary>
        public List<OfflineJobInfoSummary> FindAllDuplicatedItems(OfflineJobInfoSummary item)
        {
            // A null item gives a new empty list without taking the lock. Otherwise the full cache
            // is searched, and the result is never null, even when nothing matches.
            if (item == null)
                return new List<OfflineJobInfoSummary>();

            lock (SyncLock)
            {
                List<OfflineJobInfoSummary> result;
                this.HasJobForDeviceByDeviceId(item.DeviceID, out result);
                return result;
            }
        }

        /// <summary>
        /// Returns true if this job's device ID matches that of any of the
        /// selected items. Also returned through an out parameter are any
        /// jobs that match.
        /// </summary>
        private bool HasJobForDeviceByDeviceId(
            string deviceId,
            out List<OfflineJobInfoSummary> offlineJobs,
            List<OfflineJobInfoSummary> localOfflineJobs = null)
        {
            // Scans the whole source list, so every job with the same device is returned, not just
            // the first. For example, with cached jobs A (D1), B (D2) and C (D1), searching for D1
            // gives [A, C] and true, while searching for D3 gives an empty list and false.
            lock (SyncLock)
            {
                bool result = false;
                if (localOfflineJobs == null)
                {
                    localOfflineJobs = OfflineJobListCache();
                }
                List<OfflineJobInfoSummary> sources = localOfflineJobs;

                List<OfflineJobInfoSummary> nextCandidateItems = new List<OfflineJobInfoSummary>();
                foreach (OfflineJobInfoSummary jobInfoSmmry in sources)
                {
                    if (jobInfoSmmry.JobSmmry.DeviceID == deviceId)
                    {
                        //It is duplicated for this item, so it added to duplicatedItem
                        nextCandidateItems.Add(jobInfoSmmry);
                        result = true;
                    }
                }
                offlineJobs = nextCandidateItems;
                return result;
            }
        }

        public virtual OfflineJobInfoSummary GetJobInfo(string jobUuid)
        {
            lock (SyncLock)
            {
                return _offlineJobFileHelper.GetOfflineJobInfo(jobUuid);
            }
        }

        public virtual List<OfflineJobInfoSummary> GetOfflineJobInfoList()
        {
            lock (SyncLock)
            {
                return _offlineJobFileHelper.GetOfflineJobInfoList();
            }
        }

        public List<OfflineJobInfoSummary> DownloadOfflineJob(List<OfflineJobInfoSummary> selectedItems)
        {
            // This method takes no lock itself. Each locked call it makes acquires SyncLock on its
            // own, so other threads can run between the steps for one job.
            List<OfflineJobInfoSummary> downloadSucceedJobs = new List<OfflineJobInfoSummary>();
            List<OfflineJobInfoSummary> downloadFailedJobs = new List<OfflineJobInfoSummary>();
            // Snapshot taken once and used for every duplicate check in the loop. The new cache
            // written at the end is built from this snapshot plus the jobs that succeeded.
            List<OfflineJobInfoSummary> localOfflineJobs = OfflineJobListCache();

            foreach (OfflineJobInfoSummary job in selectedItems)
            {
                OfflineJobInfoSummary job2Download = job;

                try
                {
                    
                    // Do not DownloadOfflineJob, while it's disconnected with RMServer.
                    if ((_appConfiguration.OfflineMode) || (!Common.CommonEntity.Globals.bRMServerConnected.GetValueOrDefault(false)))
                    {
                        job2Download.Comments = string.Format(CultureInfo.CurrentCulture, RMDeviceMontior.OffP_IsNotConnectingWithRMServer);
                        job2Download.DownloadStatus = OfflineJobDownloadStatus.FailedByOthers;
                        job2Download.IsSucceeded = false;
                        downloadFailedJobs.Add(job2Download);
                        continue;
                    }

                    // Replaces the selected summary with a fresh one built from the server's job
                    // summary. JobUuid must parse as a Guid; if it does not, the FormatException
                    // is caught by the general handler.
                    job2Download = OfflineJobUtility.ConvertToOfflineJobSummary(_serverAccessor.GetJobSummaryForDP(Guid.Parse(job.JobUuid)));

                    // A job that some work list already holds is reported as failed, with its
                    // serial number in the comment, and nothing is downloaded or cleared.
                    if (_dpWorkItemManager.IsOfflineJobContainedInAnyWorkList(job2Download))
                    {
                        job2Download.Comments = string.Format(CultureInfo.CurrentCulture, RMDeviceMontior.OffP_FailedToDownload_ExistsOldJob, job2Download.JobSmmry.SerialNumber);
                        job2Download.DownloadStatus = OfflineJobDownloadStatus.FailedByOthers;
                        job2Download.IsSucceeded = false;
                        downloadFailedJobs.Add(job2Download);
                    }
                    // Remove the duplicated job.
                    else
                    {
                        
                        List<OfflineJobInfoSummary> duplictedJob;

                        if (IsJobDuplicated(job2Download, out duplictedJob, localOfflineJobs))
                        {
                            if (_dpWorkItemManager.IsOfflineJobContainedInAnyWorkList(job2Download))
                            {
                                job2Download.Comments = string.Format(CultureInfo.CurrentCulture, RMDeviceMontior.OffP_FailedToDownload_ExistsOldJob, job2Download.JobSmmry.SerialNumber);
                                job2Download.DownloadStatus = OfflineJobDownloadStatus.FailedByOthers;
                                job2Download.IsSucceeded = false;
                                downloadFailedJobs.Add(job2Download);
                            }
                            else
                            {
                                // Files of every cached job on the same device are cleared before
                                // the new one is downloaded. The resulting comment shows both the
                                // removal and the download.
                                RemoveDuplicateItem(duplictedJob);

                                job2Download.Comments = string.Format(CultureInfo.CurrentCulture, RMDeviceMontior.OffP_ExistsOldJobHasBeenRemoved, job2Download.JobSmmry.SerialNumber);

                                // Any exception thrown during the helper's download skips the
                                // bookkeeping below. The job then goes to the failed list by way
                                // of the catch blocks, keeping the comment it already had.
                                _offlineJobFileHelper.DownloadJobSequenceCheckConnectionTimely(job2Download);

                                job2Download.Comments = job2Download.Comments + " " + RMDeviceMontior.OffP_Downloaded;
                                job2Download.DownloadStatus = OfflineJobDownloadStatus.Finished;
                                job2Download.IsSucceeded = false;
                                downloadSucceedJobs.Add(job2Download);
                            }
                        }
                        else
                        {

                            _offlineJobFileHelper.DownloadJobSequenceCheckConnectionTimely(job2Download);

                            job2Download.Comments = RMDeviceMontior.OffP_Downloaded;
                            job2Download.DownloadStatus = OfflineJobDownloadStatus.Finished;
                            job2Download.IsSucceeded = false;
                            downloadSucceedJobs.Add(job2Download);
                        }
                    }

                }
                catch (CommonException ex)
                {
                    // The error text is appended to the existing comment, so a note set earlier,
                    // such as the duplicate removal, stays in front. The message is looked up from
                    // the exception's ErrorCode.
                    job2Download.Comments = job2Download.Comments + " " + RMDeviceMontior.OffP_FailedToDownload +
                        Pritatro.CommonCPS.ResourceRepository.ResourceHelper.GetCommonErrorMessageByID(ex.ErrorCode.ToString(), null);
                    job2Download.DownloadStatus = OfflineJobDownloadStatus.FailedByOthers;
                    job2Download.IsSucceeded = false;
                    downloadFailedJobs.Add(job2Download);
                }
                catch (Exception ex) //exception from proxy.
                {
                    job2Download.Comments = job2Download.Comments + " " + RMDeviceMontior.OffP_FailedToDownload + " " + ex.Message;
                    job2Download.DownloadStatus = OfflineJobDownloadStatus.FailedByOthers;
                    job2Download.IsSucceeded = false;
                    downloadFailedJobs.Add(job2Download);
                }
            } //foreach
            // Encryption runs before the decrypted copies are deleted; swapping these two calls
            // would remove the files before they were encrypted.
            EncryptOfflineJobs(downloadSucceedJobs);
            RemoveNoneEncryptOfflineJobs(downloadSucceedJobs);

            // The returned list holds all successes first, then all failures, so it does not
            // follow the order of selectedItems.
            List<OfflineJobInfoSummary> downloadedJobs = new List<OfflineJobInfoSummary>(downloadSucceedJobs.Concat(downloadFailedJobs));

            // Save the cache: only the jobs now stored locally. Failed downloads are not kept.
            _offlineJobFileHelper.OfflineJobListCache = new List<OfflineJobInfoSummary>(localOfflineJobs.Concat(downloadSucceedJobs));
            return downloadedJobs;
        }

        public void SaveOfflineInfo(OfflineJobInfoSummary jobInfo)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.SaveOfflineInfo(jobInfo);
            }
        }

        public void RemoveOfflineFilesForcibly(string jobUuid, CommonDBConstants.ClientEventType clientEventType)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.RemoveOfflineFilesForcibly(jobUuid, clientEventType);
            }
        }

        /// <summary>
        /// Returns an empty list right away if another call has the flag set. The flag is checked
        /// again inside the lock so that a caller who waited for the lock does not repeat a check
        /// that just ran.
        /// </summary>
        public List<string> ListRmServerCanceledOrDeletedOfflineJob()
        {
            List<string> jobUuids = new List<string>();

            if (!_processingRemoveJobsThatRmServerCanceledOrDeleted)
            {
                lock (this.SyncLock)
                {
                    if (!_processingRemoveJobsThatRmServerCanceledOrDeleted)
                    {
                        try
                        {
                            _processingRemoveJobsThatRmServerCanceledOrDeleted = true;

                            // When the cache is null or empty, no server call is made and the
                            // empty list is returned.
                            if ((this.OfflineJobListCache() != null) && (this.OfflineJobListCache().Count > 0))
                            {
                                List<string> jobUuidList = this.OfflineJobListCache().ConvertAll(delegate(OfflineJobInfoSummary t) { return t.JobUuid; });
                                try
                                {
                                    // Sends the UUIDs of all cached jobs and returns the server's
                                    // answer. A failed call is logged and leaves the result empty,
                                    // so callers cannot tell a failure from there being no
                                    // canceled jobs.
                                    jobUuids = _serverAccessor.CheckCanceledOrRemovedJobs(jobUuidList);
                                }
                                catch (Exception exc)
                                {
                                    _logger.Loging("Failed to iTMServer.CheckCanceledOrRemovedJobs(). " + exc.Message, LogLevel.ERROR);
                                }
                            }
                            _processingRemoveJobsThatRmServerCanceledOrDeleted = false;
                        }
                        catch (Exception ex)
                        {
                            _logger.Loging("Failed to ListRMServerCanceledOrDeletedOfflineJob(). " + ex.Message, LogLevel.ERROR);
                        }
                        finally
                        {
                            // Clearing the flag in finally keeps an exception from leaving it set,
                            // which would make every later call return an empty list at once.
                            _processingRemoveJobsThatRmServerCanceledOrDeleted = false;
                        }
                    }
                }
            }
            return jobUuids;
        }

        public ProxyWorkObject GetWorkItem(string jobUuid, string packageName)
        {
            lock (SyncLock)
            {
                return _offlineJobFileHelper.GetWorkItem(jobUuid, packageName);
            }
        }

        public void BackUpCachedUploadingFile(ProxyWorkObject workItem)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.BackUpCachedUploadingFile(workItem);
            }
        }

        public void RestoreUpCachedUploadingFile(string targetPath)
        {
            lock (SyncLock)
            {
                _offlineJobFileHelper.RestoreUpCachedUploadingFile(targetPath);
            }
        }

        public bool IsDownloadedOfflineJob(string offlineJobUuid)
        {
            lock (SyncLock)
            {
                // Matches on the summary's JobUuid string and counts the job only when its
                // download has finished. Find returns null when no entry matches, which gives
                // false.
                return OfflineJobListCache().Find(w => { return w.JobUuid == offlineJobUuid && w.DownloadStatus == OfflineJobDownloadStatus.Finished; }) != null;
            }
        }

        /// <summary>
        /// Scan all downloaded offline jobs including EQF devices. This method provides the offline job uuid and package name.
        /// </summary>
        public bool HasNotStartedDownloadedOfflineJob(string deviceId, out string offlineJobUuid, out string offlineJobPackageName)
        {
            lock (SyncLock)
            {
                // Reads the helper's job list rather than the cache used by the other lookups
                // here. Only the first matching job in list order is returned.
                List<OfflineJobInfoSummary> downloadedOfflineJobs = this.GetOfflineJobInfoList();
                foreach (OfflineJobInfoSummary offlineJob in downloadedOfflineJobs)
                {
                    if (offlineJob.DownloadStatus == OfflineJobDownloadStatus.Finished
                        && offlineJob.JobSmmry.DeviceID == deviceId
                        && offlineJob.IsDeviceOperationStarted == false
                        )
                    {
                        offlineJobUuid = offlineJob.JobSmmry.JobUuid.ToString();
                        offlineJobPackageName = offlineJob.PackageName;
                        return true;
                    }
                }
                // When no job matches, both out values are empty strings rather than null.
                offlineJobUuid = string.Empty;
                offlineJobPackageName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Determine if the offline job uuid is locally downloaded
        /// </summary>
        public bool IsOfflineJob(string jobUuid)
        {
            lock (SyncLock)
            {
                foreach (OfflineJobInfoSummary offlineJob in OfflineJobListCache())
                {
                    // Compares the string form of JobSmmry.JobUuid, whereas IsDownloadedOfflineJob
                    // compares the summary's own JobUuid string.
                    if (offlineJob.JobSmmry.JobUuid.ToString() == jobUuid)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool HasOfflineJobOfSameSerialNumber(ProxyWorkObject workItem)
        {
            lock (SyncLock)
            {
                string deviceId;

                // The work item's job summary supplies the device ID when present, otherwise its
                // linked device. Without either, the answer is false with no search. Despite the
                // method name, the match is made on device ID.
                if (workItem.JobSummary != null)
                    deviceId = workItem.JobSummary.DeviceID;
                else if (workItem.LinkedDevice != null)
                    deviceId = workItem.LinkedDevice.DeviceID;
                else
                    return false;

                foreach (OfflineJobInfoSummary offlineJob in OfflineJobListCache())
                {
                    if (offlineJob.JobSmmry.DeviceID == deviceId)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Takes no lock and returns whatever the helper's property gives. Callers that need a
        /// consistent view call it while holding SyncLock, as the lookups in this class do.
        /// </summary>
        public virtual List<OfflineJobInfoSummary> OfflineJobListCache()
        {
            return _offlineJobFileHelper.OfflineJobListCache;
        }
    }

    /// <summary>
    /// Holds one offline job summary together with a settable exception, so one object can carry
    /// both a job and any failure reported for it.
    /// </summary>
    public class DownloadJobSequenceArg
    {
        public DownloadJobSequenceArg(OfflineJobInfoSummary offJobInfo)
        {
            OffJobInfo = offJobInfo;
        }

        public OfflineJobInfoSummary OffJobInfo { get; set; }

        public Exception OutException { get; set; }
    }
}
