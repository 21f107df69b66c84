/*
 * Coordinates the offline programming jobs held on the proxy. Most queries and file work are
 * passed to IOfflineJobFileRepository, and this class adds the steps around a job's life: finding
 * a downloaded, not-started job for a connected device's serial number, marking it running,
 * removing tasks, saving its final status, re-encrypting its files and caching the result for
 * upload. Cancels made on the station go through the same upload caching path via
 * CacheTheCancelJob. Most methods that change job files or status take the static SyncLock, and C#
 * locks are reentrant, so nested locked calls such as cancel, cache upload, encrypt and save info
 * do not deadlock. Listing server jobs runs on its own thread and is polled in 60-second slices so
 * a lost server connection ends the wait.
 */
using Force.DeepCloner;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

using Pritatro.CommonCPS.Server.CommonDBConstants;

using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.DPCommon.CommonCoreInterface;

using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Device;
using Pritatro.Common.ProxyCore.OfflineJobProgramming;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.ProxyCore
{
    /// <summary>
    ///     Offline job service to create and manage the offline jobs.
    /// </summary>
    public class OfflineJobsManager
    {
        private readonly DeviceFactory _deviceFactory;
        private readonly AppConfiguration _appConfiguration;
        private readonly DPWorkItemManager _dpWorkItemManager;
        private readonly GUIManager _guiManager;
        private readonly IDPServerAccessor _serverAccessor;
        private readonly CommonLog.ICommonLog _logger;
        private readonly IOfflineJobFileRepository _offlineJobFileRepository;
        private readonly IWorkItemManager _workItemManager;
        /// <summary>
        /// Static, so one monitor serializes job file and status changes across every
        /// OfflineJobsManager instance; the static TryMoveFile locks on it as well.
        /// </summary>
        private static readonly object SyncLock = new object();


        /// <summary>
        /// Only stores the dependencies and checks none of them, so a null argument fails only when
        /// a method first uses it.
        /// </summary>
        public OfflineJobsManager( IOfflineJobFileRepository offlineJobFileRepository,
            IDPServerAccessor serverAccessor,DPWorkItemManager dpWorkItemManager, IWorkItemManager workItemManager,
            GUIManager guiManager, DeviceFactory deviceFactory, AppConfiguration appConfiguration,
            CommonLog.ICommonLog logger)
        {
            _offlineJobFileRepository = offlineJobFileRepository;
            _serverAccessor = serverAccessor;
            _workItemManager = workItemManager;
            _dpWorkItemManager = dpWorkItemManager;
            _guiManager = guiManager;
            _deviceFactory = deviceFactory;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        /// <summary>
        ///     Offline Storage Package.xml.
        /// </summary>
        public string OfflineJobStorage { get; } =
            Path.Combine(EnvironmentHelper.ProxyFolder, "OfflineJobStorage");

        /// <summary>
        /// After Job completion state, encrypt the xml files and delete decrypted files.
        /// </summary>
        /// <param name="workItem"></param>
        public void EncryptLatestFilesAndDeleteDecryptedFiles(ProxyWorkObject workItem)
        {
            lock (SyncLock)
            {
                try
                {
                    // Work items that are not offline jobs pass through untouched, with no file or
                    // status change.
                    if (workItem.IsOfflineJob)
                    {
                        // For an unknown job this is null, and the next status write throws; the
                        // catch below logs it and rethrows.
                        var jobInfo = _offlineJobFileRepository.GetJobInfo(workItem.JobUuid);

                        // A job canceled on the station is saved as Canceled and not succeeded
                        // whatever its work status; otherwise the stored info changes only once
                        // the run has ended (the executor sets Success or Failed).
                        if (workItem.IsDpCanceledOfflineJob)
                        {
                            jobInfo.DownloadStatus = OfflineJobDownloadStatus.Canceled;
                            jobInfo.IsSucceeded = false;
                            SaveOfflineInfo(jobInfo);
                        }
                        else if (workItem.WorkStatus == WorkStatus.Success || workItem.WorkStatus == WorkStatus.Failed)
                        {
                            jobInfo.DownloadStatus = OfflineJobDownloadStatus.Completed;
                            jobInfo.IsSucceeded = workItem.IsSucceed;
                            SaveOfflineInfo(jobInfo);
                        }

                        // Runs for every offline item, even when neither branch above matched (for
                        // example while the job is still running), so the job's files are
                        // re-encrypted and the decrypted copies removed on every call.
                        EncryptJob(workItem.JobUuid, jobInfo.PackageName);
                        DeleteDecryptedFiles(workItem.JobUuid);
                    }
                }
                catch (Exception ex)
                {
                    // Because the exception is rethrown,
                    // CacheUploadWorkObject_AndNotRemoveFromWorkList skips its GUI update, upload
                    // registration and push-back for this item and only logs the failure.
                    _logger.Loging($"Failed to update Job's Download Info after Cached Uploading. {ex.Message}",
                        LogLevel.ERROR);

                    // stop to go ahead.
                    throw;
                }
            }
        }

        /// <summary>
        /// Fill some necessary parameters to workObject.
        /// </summary>
        /// <param name="workObject"></param>
        /// <param name="deviceObj"></param>
        /// <param name="deviceInfo"></param>
        /// <exception cref="ArgumentException"></exception>
        public void PrepareOfflineWorkObjectParams(IWorkObject workObject, IDeviceBase deviceObj,
            DeviceInfo deviceInfo)
        {
            ((ProxyWorkObject)workObject).PrepareOfflineWorkObjectParams(deviceObj, deviceInfo);
        }

        /// <summary>
        /// Indicate whether the RM has downloaded jobs. If true, Proxy will not acceept other HTTP request,not do the ROAD process as well.
        /// </summary>
        /// <returns></returns>
        public bool HasDownloadedOfflineJob()
        {
            lock (SyncLock)
            {
                // With no stored jobs the loop never runs and the result is false.
                var jobs = _offlineJobFileRepository.GetOfflineJobInfoList();
                foreach (var job in jobs)
                {
                    // True as soon as one job is downloaded and not yet run (Finished); per the
                    // summary above, while this is true the Proxy accepts no other HTTP requests
                    // and skips the ROAD process.
                    if (job.DownloadStatus == OfflineJobDownloadStatus.Finished) return true;
                }
                return false;
            }
        }

        public bool IsDownloadedOfflineJob(string offlineJobUuid)
        {
            // Read through the repository without taking SyncLock, unlike IsCanceledOfflineJob and
            // JobIsRunning.
            return _offlineJobFileRepository.IsDownloadedOfflineJob(offlineJobUuid);
        }

        private bool HasNotStartedDownloadedOfflineJob(string deviceId,out string offlineJobUuid,out string offlineJobPackageName)
        {
        // Both out values come straight from the repository; TryGetOfflineWorkObject calls this
        // twice, once outside and once inside the lock.
        return _offlineJobFileRepository.HasNotStartedDownloadedOfflineJob(deviceId, out offlineJobUuid,out offlineJobPackageName);
        }

        public bool HasOfflineJobOfSameSerialNumber(ProxyWorkObject workItem)
        {
            return _offlineJobFileRepository.HasOfflineJobOfSameSerialNumber(workItem);
        }

        /// <summary>
        /// Is RM offline job?
        /// </summary>
        /// <param name="jobUuid"></param>
        /// <returns></returns>
        public bool IsOfflineJob(string jobUuid)
        {
            return _offlineJobFileRepository.IsOfflineJob(jobUuid);
        }

        public bool IsOfflineJob(ProxyWorkObject workObject)
        {
            return IsOfflineJob(workObject.JobUuid);
        }

        private static bool IsCanceled(OfflineJobInfoSummary jobInfo)
        {
            return jobInfo.DownloadStatus == OfflineJobDownloadStatus.Canceled;
        }

        private ProxyWorkObject GetWorkItem(string jobUuid, string packageName)
        {
            // The PCP file is encrypted.
           return _offlineJobFileRepository.GetWorkItem(jobUuid, packageName);
        }

        public bool DecryptJobFiles(string jobUuid, string packageName = null)
        {
            try
            {
                // packageName may be null; any exception is logged and turned into false, so
                // callers see only success or failure.
                return _offlineJobFileRepository.DecryptJobFiles(jobUuid, packageName);
            }
            catch (Exception ex)
            {
                _logger.Loging(ex.Message, LogLevel.ERROR);
                return false;
            }
        }

        public bool IsCanceledOfflineJob(string jobUuid)
        {
            lock (SyncLock)
            {
                // A job the repository doesn't know is reported as not canceled.
                var jobInfo = _offlineJobFileRepository.GetJobInfo(jobUuid);

                if (jobInfo != null)
                    return IsCanceled(jobInfo);

                return false;
            }
        }

        /// <summary>
        /// Tries each item in order under the lock and returns the items it handled. Each
        /// successful item is returned with Canceled status and empty Comments, and a failing item
        /// is returned with "|" plus the error message.
        /// </summary>
        public List<OfflineJobInfoSummary> CancelOfflineJobs(List<OfflineJobInfoSummary> jobsToBeCanceled)
        {
            lock (SyncLock)
            {
                // Despite its name this list holds every processed item, canceled or not; callers
                // tell them apart by DownloadStatus and Comments.
                var itemsNotCanceledList = new List<OfflineJobInfoSummary>();
                foreach (var canceledItem in jobsToBeCanceled)
                {
                        // Cleared first so an item that cancels without error is returned with
                        // empty Comments.
                        canceledItem.Comments = string.Empty;
                        try
                        {
                            // Only a job that has been downloaded can be canceled; otherwise the
                            // message names the job's serial number.
                            if (!IsDownloadedOfflineJob(canceledItem.JobUuid))
                                throw new CommonException(CommonErrorCode.Undefined,
                                    string.Format(CultureInfo.CurrentCulture,
                                        RMDeviceMontior.OffP_FailedToCancel_NoDownloadedJob,
                                        canceledItem.JobSmmry.SerialNumber));

                            // A job already present in a work list has started on a device and is
                            // refused.
                            if (_dpWorkItemManager.IsOfflineJobContainedInAnyWorkList(canceledItem))
                                throw new CommonException(CommonErrorCode.Undefined,
                                    string.Format(CultureInfo.CurrentCulture,
                                        RMDeviceMontior.OffP_FailedToCancel_JobStarted,
                                        canceledItem.JobSmmry.SerialNumber));

                            // These fields change the item handed back to the caller;
                            // CacheTheCancelJob works only from the job's uuid and package name.
                            canceledItem.DownloadStatus = OfflineJobDownloadStatus.Canceled;
                            canceledItem.IsSucceeded = false;
                            // Errors inside CacheUploadWorkObject_AndNotRemoveFromWorkList are
                            // logged there and do not reach this try, so such an item still counts
                            // as canceled.
                            CacheTheCancelJob(canceledItem.JobUuid, canceledItem.PackageName, _workItemManager);
                            itemsNotCanceledList.Add(canceledItem);
                        }
                        catch (Exception ex)
                        {
                            canceledItem.Comments = "|" + ex.Message;
                            itemsNotCanceledList.Add(canceledItem);
                            // The first failure ends the loop: with items A, B and C where B was
                            // never downloaded, the result is A canceled and B carrying "|" plus
                            // the message, and C is neither attempted nor returned.
                            return itemsNotCanceledList;
                        }
                }

                return itemsNotCanceledList;
            }
        }

        private void CacheTheCancelJob(string jobUuid, string packageName, IWorkItemManager workItemManager)
        {
            lock (SyncLock)
            {
                // Rebuilt from the job's stored files; a null result makes the next line throw,
                // which CancelOfflineJobs records as that item's failure.
                var workItem = GetWorkItem(jobUuid, packageName);
                // A fresh GUID is used as the device id on every call, with the job's serial
                // number and the OfflineProgramming connection method.
                var offlineDevice = _deviceFactory.CreateRadioFromScratch(Guid.NewGuid().ToString(),
                    workItem.JobSummary.SerialNumber, ConnectionMethod.OfflineProgramming);
                workItem.PrepareOfflineWorkObjectParams_ForCancel(offlineDevice);
                CacheUploadWorkObject_AndNotRemoveFromWorkList(workItem, workItemManager);
                // Signals the shared execute-resource event after the cancel has been cached.
                Globals.executeResourceEvent.Set();
            }
        }

        public void CacheUploadWorkObject_AndNotRemoveFromWorkList(ProxyWorkObject workObject,
            IWorkItemManager workItemManager)
        {
            lock (SyncLock)
            {
                // The upload cache folder is created on demand, so the first cached job also
                // creates it.
                var localProxyCacheFilesFolder = Path.Combine(EnvironmentHelper.ProxyFolder,
                    "uploadRetryProxyCacheFiles");
                if (!Directory.Exists(localProxyCacheFilesFolder))
                    Directory.CreateDirectory(localProxyCacheFilesFolder);

                try
                {
                    // The same upload cache folder as ProxyManager.GetUploadRetryCacheFolderPath,
                    // whatever the host type is called.
                    var pcpFile = Path.Combine(localProxyCacheFilesFolder, workObject.JobUuid + ".pcp");
                    // An earlier cache file for the same job uuid is replaced, not appended to.
                    if (File.Exists(pcpFile)) File.Delete(pcpFile);

                    SerializationHelper.ObjectToEncryptedFile(workObject, pcpFile);

                    // back the uploading file for client cancel.
                    BackUpCachedUploadingFile(workObject);

                    // Saves the final job status and re-encrypts before any GUI or upload step; if
                    // it throws, the catch at the end skips everything after it.
                    EncryptLatestFilesAndDeleteDecryptedFiles(workObject);

                    // One of three GUI states is chosen: station cancel, successful run or failed
                    // run. In each case an existing GUI row is updated, and a new row is added
                    // only when the update reports that none was found.
                    if (workObject.IsDpCanceledOfflineJob) // is a Offline dlBlot
                    {
                        if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workObject.WorkID.WorkID),
                            GuiStatusInfo.GuiState.OfflineDLBlotProcessed, workObject.ConnectionType, 0))
                            _guiManager.AddNewGUIItem(workObject, GuiStatusInfo.GuiState.OfflineDLBlotProcessed);
                    }
                    else if (workObject.IsSucceed) // is a normal job download dat
                    {
                        if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workObject.WorkID.WorkID),
                            GuiStatusInfo.GuiState.OfflineDownloadTaskCompleted, workObject.ConnectionType, 0))
                            _guiManager.AddNewGUIItem(workObject, GuiStatusInfo.GuiState.OfflineDownloadTaskCompleted);
                    }
                    else // is a normal job download dat
                    {
                        // The error code is parsed as an integer with the invariant culture. When
                        // no row exists, AddNewGUIItem does not take the code, so the update is
                        // repeated after the add to set it.
                        if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workObject.WorkID.WorkID),
                            GuiStatusInfo.GuiState.OfflineDownloadTaskFailed, workObject.ConnectionType,
                            Convert.ToInt32(workObject.ErrorCode, CultureInfo.InvariantCulture)))
                        {
                            _guiManager.AddNewGUIItem(workObject, GuiStatusInfo.GuiState.OfflineDownloadTaskFailed);

                            _guiManager.UpdateGUIItemsStatus(Guid.Parse(workObject.WorkID.WorkID),
                                GuiStatusInfo.GuiState.OfflineDownloadTaskFailed, workObject.ConnectionType,
                                Convert.ToInt32(workObject.ErrorCode, CultureInfo.InvariantCulture));
                        }
                    }

                    // Registered for upload only after the GUI reflects the result.
                    CacheUploadFileList.AddNewUploadCacheFileNotRemoveWorkList(pcpFile);

                    // A cancel made on the station (CacheTheCancelJob) is in no work list: it
                    // reaches the server through the upload cache file alone.
                    if (!workObject.IsDpCanceledOfflineJob)
                    {
                        // Other results are passed to ProxyCommProcessFunctions.PushBack together
                        // with the given work item manager, the GUI manager and the logger.
                        ProxyCommProcessFunctions.PushBack(workObject, workItemManager,_guiManager, _logger);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so callers such as CacheTheCancelJob cannot
                    // tell that caching failed.
                    _logger.Loging($"[OfflineJob] CacheUploadWorkObject failed. {ex.Message}", LogLevel.ERROR);
                }
            }
        }

        private void SaveOfflineInfo(OfflineJobInfoSummary jobInfo)
        {
            lock (SyncLock)
            {
                // The repository saves the info first, and an encrypted copy is then written under
                // Configuration.OfflineInfoStorage.
                _offlineJobFileRepository.SaveOfflineInfo(jobInfo);

                //Before encryption
                var targetSummaryFile = Path.Combine(Configuration.OfflineInfoStorage,
                    jobInfo.JobSmmry.JobUuid.ToString());
                // With package "P1" and job uuid U the copy goes to OfflineInfoStorage/P1/U; with
                // an empty or null package name it goes to OfflineInfoStorage/U.
                if (!string.IsNullOrEmpty(jobInfo.PackageName))
                {
                    targetSummaryFile = Path.Combine(Configuration.OfflineInfoStorage, jobInfo.PackageName);
                    targetSummaryFile = Path.Combine(targetSummaryFile, jobInfo.JobSmmry.JobUuid.ToString());
                }

                SerializationHelper.ObjectToEncryptedFile(jobInfo, targetSummaryFile);
            }
        }

        internal void UpdateJobStatusToRunning_Local(ProxyWorkObject item)
        {
            lock (SyncLock)
            {
                try
                {
                    // Items that are not offline jobs are left unchanged and nothing is written.
                    if (IsOfflineJob(item))
                    {
                        item.IsJobStatusRunning = true;
                        // The flag on the item, the re-encrypted work object file and the saved
                        // info are all updated, so both stored copies record that device operation
                        // has started.
                        var status = _offlineJobFileRepository.GetJobInfo(item.JobUuid);
                        status.IsDeviceOperationStarted = true;
                        var offlineWorkItemPath = GetJobWorkObjectPath(item);
                        SerializationHelper.ObjectToEncryptedFile(item, offlineWorkItemPath);
                        SaveOfflineInfo(status);
                    }
                }
                catch (Exception)
                {
                    // Any failure, including a job with no stored info, is only logged; the caller
                    // carries on as if the status was saved.
                    _logger.Loging(
                        string.Format(CultureInfo.InvariantCulture, "Failed to update Job {0} status to running. ",
                            item.JobUuid), LogLevel.ERROR);
                }
            }
        }

        public void RemoveTaskFromJobLocal(ProxyWorkObject item, ProxyWorkObject.TaskContent task, ushort sessionId)
        {
            lock (SyncLock)
            {
                try
                {
                    if (IsOfflineJob(item))
                    {
                        // Working on a deep clone leaves the caller's item and its task list
                        // unchanged; only the stored work object and info lose the task.
                        var clonedItem = item.DeepClone();
                        // Tasks are matched by Uuid, so every entry with that Uuid is removed; if
                        // none matches, the files are still rewritten unchanged.
                        clonedItem.Task.TasksList.RemoveAll(t => t.Uuid == task.Uuid);

                        var jobInfo = _offlineJobFileRepository.GetJobInfo(clonedItem.JobUuid);

                        if (task.TaskOpType == TaskOpType.OP_REMOVE_TASK_CHECKPOINT) // Do assign SessionID when RM Client cancels the Checkpoint task in offline.
                        {
                            clonedItem.SessionId = sessionId;
                            jobInfo.JobSmmry.SessionID = sessionId;
                        }

                        // The same removal is applied to the job summary so the saved info and the
                        // saved work object list the same tasks.
                        jobInfo.JobSmmry.Tasks.RemoveAll(t => t.Uuid == task.Uuid);

                        var offlineWorkItemPath = GetJobWorkObjectPath(clonedItem);
                        SerializationHelper.ObjectToEncryptedFile(clonedItem, offlineWorkItemPath);
                        SaveOfflineInfo(jobInfo);
                    }
                }
                catch (Exception)
                {
                    _logger.Loging(
                        string.Format(CultureInfo.InvariantCulture, "Failed to update Job {0} tasks. ", item.JobUuid),
                        LogLevel.ERROR);
                }
            }
        }

        private static string GetJobWorkObjectPath(IWorkObject item)
        {
            // For job uuid "abc" this gives Configuration.Storage/abc/abc: the job's folder,
            // holding a file named after the job.
            return Path.Combine(Configuration.Storage, item.JobUuid, item.JobUuid);
        }

        public void DeleteDecryptedFiles(string jobUuid)
        {
            lock (SyncLock)
            {
                // Runs under SyncLock so it cannot overlap the encryption done in EncryptJob.
                _offlineJobFileRepository.DeleteDecryptedFiles(jobUuid);
            }
        }

        public void EncryptJob(string jobUuid, string packageName)
        {
            lock (SyncLock)
            {
                _offlineJobFileRepository.EncryptOfflineJob(jobUuid, packageName);
            }
        }

        public List<OfflineJobInfoSummary> DownloadOfflineJob(List<OfflineJobInfoSummary> selectedItems)
        {
            try
            {
                return _offlineJobFileRepository.DownloadOfflineJob(selectedItems);
            }
            catch (Exception ex)
            {
                // Logged at INFO level and rethrown, so the caller still receives the failure.
                _logger.Loging("DownloadOfflineJob failed." + ex.Message, LogLevel.INFO);
                throw;
            }
        }

        internal void ClearFilesOfJob(string jobUuid)
        {
            // The job info is read before taking the lock; an unknown job clears nothing.
            var jobInfo = _offlineJobFileRepository.GetJobInfo(jobUuid);
            if (jobInfo != null)
            {
                lock (SyncLock)
                {
                    _offlineJobFileRepository.ClearFilesOfJob(jobUuid, jobInfo.PackageName);
                }
            }
        }

        public List<OfflineJobInfoSummary> FindDuplicatedItem(List<OfflineJobInfoSummary> itemsList)
        {
            return _offlineJobFileRepository.FindDuplicatedItem(itemsList);
        }

        public List<OfflineJobInfoSummary> FindAllDuplicatedItems(OfflineJobInfoSummary currentJob)
        {
            try
            {
                // Any exception becomes null, so callers must handle null as well as an empty
                // list.
                return _offlineJobFileRepository.FindAllDuplicatedItems(currentJob);
            }
            catch
            {
                return null;
            }
        }

        public List<OfflineJobInfoSummary> GetOfflineJobInfoList()
        {
            return _offlineJobFileRepository.GetOfflineJobInfoList();
        }

        public bool JobIsRunning(string jobUuid)
        {
            lock (SyncLock)
            {
                var jobInfo = _offlineJobFileRepository.GetJobInfo(jobUuid);

                // An unknown job is reported as not running.
                if (jobInfo == null)
                    return false;
                // Running only when the status text equals the resource string exactly, compared
                // ordinally.
                if (jobInfo.JobStatusString.Equals(RMDeviceMontior.OffP_Status_JobRunning, StringComparison.Ordinal))
                    return true;
                return false;
            }
        }

        public List<OfflineJobInfoSummary> ListLocalJobs()
        {
            try
            {
                // Null on any failure, unlike GetOfflineJobInfoList, which lets exceptions
                // through.
                return GetOfflineJobInfoList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Set by the worker in its finally block; it is static, so every instance and call share
        /// it.
        /// </summary>
        private static readonly AutoResetEvent ListJobsFromServerEvent = new AutoResetEvent(false);

        /// <summary>
        /// Starts the server listing on a background thread and waits for it in 60-second slices,
        /// testing the server after each slice. Returns null if the server becomes unreachable or
        /// the worker failed, and the worker's list otherwise.
        /// </summary>
        public List<OfflineJobInfoSummary> ListJobsForOfflineProgramming_FromServer_CheckServerConnectionTimely()
        {
            // Reset before starting so a signal left from an earlier run cannot end this wait at
            // once.
            ListJobsFromServerEvent.Reset();
            var listJobThread = new Thread(ListJobsForOfflineProgramming_FromServer)
            {
                Name = "ListJobsForOfflineProgramming_FromServer_Thread",
                IsBackground = true,
                Priority = ThreadPriority.Normal
            };

            var listJobsFromServerArg = new ListJobsForOfflineProgrammingFromServerArg();
            listJobThread.Start(listJobsFromServerArg);

            // If the server answers after 150 seconds, two waits time out with the server still
            // reachable, and the third returns when the worker signals.
            while (!ListJobsFromServerEvent.WaitOne(60000))
            {
                // An unreachable server ends the wait: the worker is asked to abort, any exception
                // from that is ignored, and null is returned.
                if (!_serverAccessor.Testavailble())
                {
                    try
                    {
                        listJobThread.Abort();
                    }
                    catch
                    {
                    }

                    return null;
                }
            }

            // An exception in the worker gives null, while a successful empty listing gives an
            // empty list, so callers can tell the two apart.
            if (listJobsFromServerArg.OutException != null)
                return null;

            return listJobsFromServerArg.OutListJobsFromServer;
        }

        //  Note the method should be called only on condition RM server is running.
        public void ListJobsForOfflineProgramming_FromServer(object objListJobArg)
        {
            // Receives the same argument object as the caller, so results reach the waiting thread
            // through its properties.
            var listJobsArg = objListJobArg as ListJobsForOfflineProgrammingFromServerArg;
            try
            {
                // Jobs the server no longer has are stopped before the new listing is fetched.
                RemoveUnnecessaryJobs();
                var jobSummariesFromServer =
                    OfflineJobUtility.ConvertToOfflineJobSummary(_serverAccessor.ListWiredPendingAndSchedulingDPJob());
                // Local jobs that duplicate server jobs are stopped, but the server list itself is
                // returned unchanged.
                RemoveLocalDuplicatedJobs(jobSummariesFromServer);
                listJobsArg.OutListJobsFromServer = jobSummariesFromServer;
            }
            catch (Exception ex)
            {
                listJobsArg.OutException = ex;
            }
            finally
            {
                // Always signaled, even after an exception, so the waiting caller wakes and reads
                // OutException.
                ListJobsFromServerEvent.Set();
            }
        }

        private void RemoveLocalDuplicatedJobs(List<OfflineJobInfoSummary> offlineJobSummarysFromServer)
        {
            // Each duplicate the repository reports is stopped as removed from the RM server.
            var duplicatedItems = FindDuplicatedItem(offlineJobSummarysFromServer);
            foreach (var duplicatedItem in duplicatedItems)
            {
                _dpWorkItemManager.StopJob(duplicatedItem.JobUuid,
                    ClientEventType.JOB_REMOVED_FROM_RM_SERVER);
            }
        }

        public void StopJobAndClearFiles(string jobUuid, ClientEventType clientEventType)
        {
            // Only stops the job through the work item manager with the given event type; this
            // class deletes no files here.
            _dpWorkItemManager.StopJob(jobUuid, clientEventType);
        }

        internal void MovePbAandDeviceFile(ProxyWorkObject proxyWorkItem)
        {
            lock (SyncLock)
            {
                //Move PBA file to Local job folder
                if (proxyWorkItem.HavePBA)
                {
                    var curPbaFileFullName = proxyWorkItem.PbaFileInfo.FullName;
                    // For a job uuid U and a file named F the target is Configuration.Storage/U/F,
                    // inside the job's own folder.
                    var targetPbaFileFullName = Path.Combine(Configuration.Storage,
                        proxyWorkItem.JobUuid, proxyWorkItem.PbaFileInfo.Name);

                    try
                    {
                        TryMoveFile(curPbaFileFullName, targetPbaFileFullName);

                        // The file info is replaced only after the move succeeded; if the move
                        // throws, the item keeps pointing at the old path and the failure is just
                        // logged.
                        proxyWorkItem.RemovePBAInfo();
                        proxyWorkItem.AddPBAInfo(new FileInfo(targetPbaFileFullName));
                    }
                    catch (Exception)
                    {
                        _logger.Loging(
                            string.Format(CultureInfo.InvariantCulture, "Failed to move PBA file {0} to folder {1}.",
                                curPbaFileFullName, targetPbaFileFullName), LogLevel.ERROR);
                    }
                }

                // Move DeviceFile to Local job folder
                if (proxyWorkItem.HaveDeviceInfo)
                {
                    var curDeviceFileFullName = proxyWorkItem.DeviceFileInfo.FullName;
                    var targetDeviceFileFullName = Path.Combine(Configuration.Storage,
                        proxyWorkItem.JobUuid, proxyWorkItem.DeviceFileInfo.Name);
                    try
                    {
                        // Same steps as for the PBA file, done separately, so one failed move does
                        // not stop the other.
                        TryMoveFile(curDeviceFileFullName, targetDeviceFileFullName);

                        proxyWorkItem.RemoveDeviceInfo();
                        proxyWorkItem.AddDeviceInfo(new FileInfo(targetDeviceFileFullName));
                    }
                    catch
                    {
                        _logger.Loging(
                            string.Format(CultureInfo.InvariantCulture, "Failed to move DeviceInfo file {0} to folder {1}.",
                                curDeviceFileFullName, targetDeviceFileFullName), LogLevel.ERROR);
                    }
                }
            }
        }

        private static void TryMoveFile(string sourceFullName, string targetFullName)
        {
            lock (SyncLock)
            {
                // The comparison is ordinal and case sensitive, so the same path written with
                // different case is treated as a different file and goes on to be moved. Both
                // paths are made full with one separator first: the same file written with '\'
                // (the program's folders) and '/' would otherwise be deleted below as the target.
                if (FullPath(sourceFullName).Equals(FullPath(targetFullName))) return;

                // A missing source is not an error: nothing is moved, but permissions are still
                // set on the target path.
                if (File.Exists(sourceFullName))
                {
                    // An existing target is deleted first so the move can replace it.
                    if (File.Exists(targetFullName))
                        File.Delete(targetFullName);

                    File.Move(sourceFullName, targetFullName);
                }

                SerializationHelper.SetFilePermission(targetFullName);
            }
        }

        private static string FullPath(string path)
        {
            // Backslashes become the platform separator before the path is made absolute; on Linux
            // "jobs\a.pba" becomes "<current directory>/jobs/a.pba", and on Windows the replace
            // changes nothing.
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        public void RemoveUnnecessaryJobs()
        {
            try
            {
                // In offline mode, or when the server connection flag is not true, the list is
                // empty and no job is stopped; otherwise every job the repository reports as
                // canceled or deleted on the RM server is stopped.
                var notExistedJobs = _appConfiguration.OfflineMode || Globals.bRMServerConnected != true
                    ? new List<string>()
                    : _offlineJobFileRepository.ListRmServerCanceledOrDeletedOfflineJob();
                foreach (var notExistedJob in notExistedJobs)
                {
                    _dpWorkItemManager.StopJob(notExistedJob,
                        ClientEventType.JOB_REMOVED_FROM_RM_SERVER);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers such as TryGetOfflineWorkObject go
                // on to load their job anyway.
                _logger.Loging($"Failed to RemoveUnnecessaryJobs(). {ex.Message}",
                    LogLevel.ERROR);
            }
        }

        public void RestoreUpCachedUploadingFile(string targetPath)
        {
            // Passed straight to the repository.
            _offlineJobFileRepository.RestoreUpCachedUploadingFile(targetPath);
        }

        public void BackUpCachedUploadingFile(ProxyWorkObject workItem)
        {
            // Passed straight to the repository without taking SyncLock.
            _offlineJobFileRepository.BackUpCachedUploadingFile(workItem);
        }

        /// <summary>
        /// Returns true with a prepared work object only when a downloaded, not-started job exists
        /// for the device's serial number and offline programming is among the configured
        /// connection methods.
        /// </summary>
        public bool TryGetOfflineWorkObject(IDeviceBase deviceObj, DeviceInfo deviceInfo,
            out ProxyWorkObject workObject)
        {
            workObject = null;
            var deviceInfoSerialNo = deviceInfo.SerialNumber;
            // This first check, done without the lock, is a quick filter; its out values are
            // replaced by the check inside the lock.
            if (HasNotStartedDownloadedOfflineJob(deviceInfoSerialNo,out string jobUuid,out string offlineJobPackageName)
                && ExecutorUtility.CheckForSupportingOfflineProgramming(_appConfiguration.ConnectionMethods))
            {
                lock (SyncLock)
                {
                    // Checked again under the lock because job state may have changed since the
                    // first check.
                    if (HasNotStartedDownloadedOfflineJob(deviceInfoSerialNo, out jobUuid,out offlineJobPackageName))
                    {
                        // RM Sever does not exsited accidentally we remove Server jobs.
                        RemoveUnnecessaryJobs();

                        workObject = GetWorkItem(jobUuid,offlineJobPackageName);
                        // GetWorkItem gives null when the files are gone, for example when the
                        // prune above just removed this job.
                        if (workObject == null)
                        {
                            return false;
                        }
                        // Device and device info are filled into the work object before it is
                        // returned.
                        PrepareOfflineWorkObjectParams(workObject,deviceObj, deviceInfo);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    ///     ListJobsForOfflineProgrammingFromServerArg
    /// </summary>
    public class ListJobsForOfflineProgrammingFromServerArg
    {
        /// <summary>
        /// Stays null unless the worker caught an exception.
        /// </summary>
        public Exception OutException { get; set; }
        /// <summary>
        /// Starts as an empty list and is replaced by the worker on success.
        /// </summary>
        public List<OfflineJobInfoSummary> OutListJobsFromServer { get; set; } = new List<OfflineJobInfoSummary>();
    }
}
