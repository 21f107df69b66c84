/*
 * Manages the on-disk life of offline jobs: it downloads a job on a background thread, serializes
 * its work object into a plain folder under Storage, and records an encrypted info summary under
 * OfflineInfoStorage. It also moves job folders between Storage and EncryptedOfflineJobStorage in
 * encrypted or decrypted form. Every root uses the same layout: root/<uuid>, or
 * root/<package>/<uuid> when a package name is set. A static list caches the info summaries;
 * GetOfflineJobInfoList rebuilds it from disk, and ClearFilesOfJob removes entries along with the
 * files. DownloadJobSequenceCheckConnectionTimely runs DownloadJobSequence on a thread, waits on a
 * static event and probes the server while it waits; the worker reports failures back through the
 * DownloadJobSequenceArg.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Pritatro.CommonCPS.ResourceRepository;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CustomException;
using static Pritatro.Common.GuiWcfContract.GuiStatusInfo;
using Pritatro.Common.RMServer;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonUtility;
using System.IO;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.Proxy.Model;
using System.Xml;
using Autofac;
using System.Globalization;

namespace Pritatro.Common.ProxyCore
{
    using Configuration = Pritatro.Common.RMServer.Configuration;

    /// <summary>
    /// The event and the cache list are static, so every instance of this class shares one signal
    /// and one list of summaries; only the injected services and the two name fields belong to an
    /// instance.
    /// </summary>
    public class OfflineJobFileHelper : IOfflineJobFileHelper
    {
        /// <summary>
        /// Set by the download worker's finally block and waited on by
        /// DownloadJobSequenceCheckConnectionTimely. It is reset before each worker starts, so a
        /// signal left over from an earlier run cannot end the next wait early.
        /// </summary>
        private static readonly AutoResetEvent DownloadOfflineJobEvent = new AutoResetEvent(false);
        private readonly GUIManager _guiManager;
        private readonly GUIClientManager _guiClientManager;
        /// <summary>
        /// Resolved through Value only when DownloadJobSequence builds its processor.
        /// </summary>
        private readonly Lazy<DPProcessorService> _dpProcessorService;
        private readonly DPWorkItemFactory _dpWorkItemFactory;
        private readonly IDPServerAccessor _serverAccessor;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Null until GetOfflineJobInfoList runs or the setter is used; the getter below fills it
        /// on first read.
        /// </summary>
        private static List<OfflineJobInfoSummary> _offlineJobListCache;
        /// <summary>
        /// XML file inside a package folder of OfflineInfoStorage that holds the package's display
        /// name. GetOfflineInfoPaths lists it for deletion together with the job's info file.
        /// </summary>
        static private string infoFileName = "Info.xml";
        /// <summary>
        /// Used with XmlDocument's indexer, which matches only a top-level child of the document,
        /// so the file's root element itself must carry this name.
        /// </summary>
        private string infoPackageName = "PackageName";

        /// <summary>
        /// A read while the field is null runs a disk scan, and that scan also assigns the field,
        /// so later reads reuse the list until the setter or another scan replaces it.
        /// </summary>
        public List<OfflineJobInfoSummary> OfflineJobListCache
        {
            // Loaded from disk on first use, so lookups work before anyone listed the jobs.
            get { return _offlineJobListCache ?? GetOfflineJobInfoList(); }
            set { _offlineJobListCache = value; }
        }

        public OfflineJobFileHelper(IDPServerAccessor serverAccessor, GUIManager guiManager, GUIClientManager guiClientManager, Lazy<DPProcessorService> dpProcessorService, DPWorkItemFactory dpWorkItemFactory, ICommonLog logger)
        {
            _serverAccessor = serverAccessor;
            _guiManager = guiManager;
            _guiClientManager = guiClientManager;
            _dpProcessorService = dpProcessorService;
            _dpWorkItemFactory = dpWorkItemFactory;
            _logger = logger;
        }

        /// <summary>
        /// Removes only the plain copy under Storage/&lt;uuid&gt; and leaves the encrypted folder
        /// and the info file in place. A missing folder is not an error; any delete failure is
        /// logged and rethrown wrapped as UnknownError.
        /// </summary>
        public void DeleteDecryptedFiles(string jobUuid)
        {
            string dir = Path.Combine(Configuration.Storage, jobUuid);
            try
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            catch (Exception err)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to delete decrypted file '{0}'. ", dir) + err.Message, LogLevel.ERROR);
                throw new CommonException(CommonErrorCode.UnknownError, err.Message, err);
            }
        }

        /// <summary>
        /// A null package name means it must be looked up in the cached info. An empty string means
        /// the job has no package, and the lookup is skipped. Returns false only when that lookup
        /// finds nothing; otherwise it decrypts the job and returns true. Exceptions from the
        /// decryption call are not caught here.
        /// </summary>
        public bool DecryptJobFiles(string jobUuid, string inPackageName)
        {
            string packageName = inPackageName;
            if (packageName == null)
            {
                OfflineJobInfoSummary info = GetOfflineJobInfo(jobUuid);
                if (info == null)
                {
                    return false;
                }

                packageName = info.PackageName;
            }

            string offlineJobSourceFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, jobUuid);
            // For uuid U and package P the source is EncryptedOfflineJobStorage/P/U; with an empty
            // P it is EncryptedOfflineJobStorage/U. The target is always Storage/U.
            if (!string.IsNullOrEmpty(packageName))
            {
                offlineJobSourceFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, packageName);
                offlineJobSourceFolder = Path.Combine(offlineJobSourceFolder, jobUuid);
            }

            string offlineJobTargetFolder = Path.Combine(Configuration.Storage, jobUuid);

            EnDecryptHelper.Instance.DecryptTheJobFolder(offlineJobSourceFolder, offlineJobTargetFolder, jobUuid);

            return true;
        }

        /// <summary>
        /// Thread body started by DownloadJobSequenceCheckConnectionTimely. The argument must be a
        /// DownloadJobSequenceArg: the cast runs before the try, and nothing else carries the
        /// result back to the waiting caller.
        /// </summary>
        private void DownloadJobSequence(object downloadJobSequenceErg)
        {
            OfflineJobInfoSummary offlineJobInfo = (downloadJobSequenceErg as DownloadJobSequenceArg).OffJobInfo;

            // Creates the three storage roots up front, so the writes below and a later
            // EncryptOfflineJob find them.
            if (!Directory.Exists(Configuration.OfflineInfoStorage))
            {
                Directory.CreateDirectory(Configuration.OfflineInfoStorage);
            }
            if (!Directory.Exists(Configuration.Storage))
            {
                Directory.CreateDirectory(Configuration.Storage);
            }
            if (!Directory.Exists(Configuration.EncryptedOfflineJobStorage))
            {
                Directory.CreateDirectory(Configuration.EncryptedOfflineJobStorage);
            }

            ProxyWorkObject jobWorkObject = null;

            try
            {
                #region Create job work object from job summary.

                // Create the proxy work object for this job. 
                jobWorkObject = _dpWorkItemFactory.CreateProxyWorkObjectFromJobSummary(_serverAccessor, ConnectionMethod.DeviceServiceOfflineJob, offlineJobInfo.JobSmmry, null, null);
                // A null work object is turned into an exception so the catch below reports it.
                // jobWorkObject stays null in that case, so HandleException skips both the unlock
                // and the GUI update.
                if (jobWorkObject == null)
                {
                    throw new CommonException(CommonErrorCode.NoWorkItemCreateFoundInUtility);
                }
                jobWorkObject.IsOfflineJob = true;
                jobWorkObject.WorkStatus = WorkStatus.PENDING;
                // The cast expects the processor service to return a DownloadJobProcessor for this
                // work object. Any other type throws InvalidCastException, which the general catch
                // handles like any other failure.
                DownloadJobProcessor downloadJobProcessor = (DownloadJobProcessor)_dpProcessorService.Value.CreateProcessor(jobWorkObject);
                downloadJobProcessor.IsDownloadToOffline = true;
                downloadJobProcessor.ExecuteWorkItem(jobWorkObject);
                // ExecuteWorkItem can leave a package download running asynchronously. This call
                // blocks until that download ends and rethrows an error stored in its state, so
                // the steps below run only after it is done.
                WaitForDownloadComplete(jobWorkObject);

                #endregion

                #region Download job sequence

                // A failure the processor recorded in ErrorCode does not throw. It is reported
                // here with that code, and the method returns without saving any info; the finally
                // still sets the event.
                if (jobWorkObject.ErrorCode != CommonErrorCode.Success)
                {
                    HandleException(downloadJobSequenceErg, offlineJobInfo, jobWorkObject, new CommonException(jobWorkObject.ErrorCode));
                    return;
                }

                //Set the job status after downloading files, but before caching pcp.
                //setting the timestamp to what server returns
                var jobStatusUpdateResult = _serverAccessor.StartExecutingJob(new ExecutorJobBase { JobUuid = new Guid(jobWorkObject.JobUuid), TimeStamp = jobWorkObject.TimeStamp }, false);
                // The returned timestamp replaces the one sent in the request before the work
                // object is serialized, so the saved copy holds the server's current value.
                jobWorkObject.TimeStamp = jobStatusUpdateResult.Timestamp;

                // Storage/<uuid> is the job's plain working folder. The serialized work object
                // inside it is also named <uuid>, with no extension, which is the same path
                // GetWorkItem reads back.
                string targetPath = Path.Combine(Configuration.Storage, offlineJobInfo.JobSmmry.JobUuid.ToString());
                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                }

                string jobFiles = Path.Combine(targetPath, offlineJobInfo.JobSmmry.JobUuid.ToString());
                //store proxy object
                SerializationHelper.ObjectToEncryptedFile(jobWorkObject, jobFiles);

                // Finished (downloaded, not started) is the value the readers test after a reload.
                offlineJobInfo.DownloadStatus = OfflineJobDownloadStatus.Finished;
                // Finished together with IsSucceeded false means the job is kept offline but not
                // yet uploaded.
                offlineJobInfo.IsSucceeded = false; //wait for uploaded finished

                //save offline file
                SaveOfflineInfo(offlineJobInfo);

                // The GUI is told Finished only after the info file is written. If saving throws,
                // control goes to HandleException instead, and the item shows DownloadFailed.
                _guiManager.UpdateGUIItemsStatus(Guid.Parse(jobWorkObject.WorkID.WorkID), GuiState.Finished, jobWorkObject.ConnectionType, 0);

                #endregion
            }
            catch (ThreadAbortException tae)
            {
                // An abort from the connection check lands here. HandleException still runs and
                // the finally still sets the event, but the runtime raises the abort again at the
                // end of this catch block.
                HandleException(downloadJobSequenceErg, offlineJobInfo, jobWorkObject, tae);
            }
            catch (Exception exc)
            {
                HandleException(downloadJobSequenceErg, offlineJobInfo, jobWorkObject, exc);
            }
            finally
            {
                // Runs for every outcome inside the try, success or failure, and ends the caller's
                // wait loop.
                DownloadOfflineJobEvent.Set();
            }
        }

        /// <summary>
        /// Store successed job's file
        /// </summary>
        /// <param name="successedJobList"></param>
        public void EncryptOfflineJobs(List<OfflineJobInfoSummary> successedJobList)
        {
            // Encrypts each listed job in order. An exception from one job stops the loop, so the
            // later items in the list are left as they were.
            foreach (var item in successedJobList)
            {
                EncryptOfflineJob(item.JobSmmry.JobUuid.ToString(), item.PackageName);
            }
        }

        /// <summary>
        /// Counterpart of DecryptJobFiles: encrypts Storage/&lt;uuid&gt; into
        /// EncryptedOfflineJobStorage/[package/]&lt;uuid&gt;. The package name is used as given and
        /// never looked up, so a null or empty value places the job at the root. The plain folder
        /// is not removed here.
        /// </summary>
        public void EncryptOfflineJob(string jobUuid, string packageName)
        {
            string offlineJobTargetFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, jobUuid);
            if (!string.IsNullOrEmpty(packageName))
            {
                offlineJobTargetFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, packageName);
                offlineJobTargetFolder = Path.Combine(offlineJobTargetFolder, jobUuid);

            }

            string offlineJobSourceFolder = Path.Combine(Configuration.Storage, jobUuid);
            EnDecryptHelper.Instance.EncryptWholeFolder(offlineJobSourceFolder, offlineJobTargetFolder, jobUuid);
        }

        /// <summary>
        /// Removes everything kept for one job: its info files and cache entry, emptied package
        /// folders in both roots, the plain Storage folder, the encrypted folders and the
        /// upload-retry cache file, and then notifies GUI clients. Both the root and the package
        /// locations are tried, so the job is found under either layout. Missing items are skipped,
        /// and only the empty-folder deletions catch their errors.
        /// </summary>
        public void ClearFilesOfJob(string jobUuid, string packageName)
        {
            _logger.Loging(string.Format(CultureInfo.InvariantCulture,"[OfflineJob] Start to ClearFilesOfJob '{0}'.", jobUuid), LogLevel.INFO);

            // Three parts to remove, offline info, encrypted file folder, job cached file, 

            // First, offline info part
            #region offline info to remove

            string packageNameFolder;

            // Returns root/<uuid>, plus root/<package>/<uuid> and root/<package>/Info.xml when a
            // package is set. packageNameFolder stays empty without a package, which makes the
            // empty-folder step below do nothing.
            List<string> offlineInfoPathList = GetOfflineInfoPaths(jobUuid, packageName, out packageNameFolder);

            #endregion

            // Second, encrypted job cached file part
            #region encrypted job cached file to remove

            string decryptedFolder = Path.Combine(Configuration.Storage, jobUuid);
            string encryptedPackageNameFolder;

            List<string> encryptedOfflineJobPath = GetEncryptedOfflineJobPaths(jobUuid, packageName, out encryptedPackageNameFolder);

            // remove critical data
            foreach (string infoPath in offlineInfoPathList)
            {
                if (File.Exists(infoPath))
                {
                    File.Delete(infoPath);
                    // Runs once for each path that existed. The first call drops the cached
                    // summary; later calls find no match and pass null, which List.Remove ignores.
                    RemoveOfflineJobInfo(jobUuid);
                }
            }

            // Delete the package name folder if it is empty
            try
            {
                if (!string.IsNullOrEmpty(packageNameFolder) && Directory.Exists(packageNameFolder))
                {
                    // The folder is deleted non-recursively and only when empty, so other jobs of
                    // the same package keep their folder. A failure here is only logged.
                    if (Directory.GetFiles(packageNameFolder).Length == 0 && Directory.GetDirectories(packageNameFolder).Length == 0)
                    {
                        Directory.Delete(packageNameFolder, false);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to delete '{0}'. ", packageNameFolder) + ex.Message, LogLevel.ERROR);
            }

            // Unlike the package-folder steps, errors from these deletions are not caught. They
            // stop the method before the cache file is removed and before clients are notified.
            if (Directory.Exists(decryptedFolder))
            {
                Directory.Delete(decryptedFolder, true);
            }

            // Tries both the root location and the package location, as for the info files.
            foreach (string offlineJobTragetFolder in encryptedOfflineJobPath)
            {
                if (Directory.Exists(offlineJobTragetFolder))
                {
                    Directory.Delete(offlineJobTragetFolder, true);
                }
            }

            // Delete the package name folder if it is empty
            try
            {
                if (!string.IsNullOrEmpty(encryptedPackageNameFolder) && Directory.Exists(encryptedPackageNameFolder))
                {
                    if (Directory.GetFiles(encryptedPackageNameFolder).Length == 0 && Directory.GetDirectories(encryptedPackageNameFolder).Length == 0)
                    {
                        Directory.Delete(encryptedPackageNameFolder, false);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to delete '{0}'. ", encryptedPackageNameFolder) + ex.Message, LogLevel.ERROR);
            }

            #endregion

            // Last, job cached file
            #region Cached pcp file to remove

            RemoveCachedUploadingFile(jobUuid);

            #endregion

            _guiClientManager.NotifyClientsForOfflineItemChanged();

            _logger.Loging(string.Format(CultureInfo.InvariantCulture,"[OfflineJob] Finished to ClearFilesOfJob '{0}'.", jobUuid), LogLevel.INFO);
        }

        /// <summary>
        /// Matches by uuid string through GetOfflineJobInfo; with no match, null is passed, and
        /// List.Remove just returns false.
        /// </summary>
        private void RemoveOfflineJobInfo(string jobUuid)
        {
            OfflineJobListCache.Remove(GetOfflineJobInfo(jobUuid));
        }


        /// <summary>
        /// Replaces the shared cache with an empty list, then refills it from OfflineInfoStorage
        /// and returns it. Each top-level file is the summary of a job without a package, and each
        /// subfolder is a package whose extensionless files are summaries. A missing root leaves
        /// the list empty.
        /// </summary>
        public List<OfflineJobInfoSummary> GetOfflineJobInfoList()
        {
            OfflineJobListCache = new List<OfflineJobInfoSummary>();
            if (Directory.Exists(Configuration.OfflineInfoStorage))
            {
                DirectoryInfo dir = new DirectoryInfo(Configuration.OfflineInfoStorage);
                // Top-level files are jobs saved without a package. A file that cannot be read is
                // logged and skipped, and the scan goes on.
                foreach (FileInfo f in dir.GetFiles())
                {
                    try
                    {
                        OfflineJobInfoSummary of = SerializationHelper.EncryptedFileToObject<OfflineJobInfoSummary>(f.FullName);
                        OfflineJobListCache.Add(of);
                    }
                    catch (Exception err)
                    {
                        _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Read file '{0}' with offline job info failed. Exception message: '{1}'", f.FullName, err.Message), LogLevel.ERROR);
                    }
                }

                //remove package name
                foreach (DirectoryInfo d in dir.GetDirectories())
                {
                    // The file list is taken before Info.xml is read. That file has an extension,
                    // so the loop below filters it out.
                    FileInfo[] files = d.GetFiles();

                    string packageName;
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // If Info.xml is missing (First throws), cannot be parsed, or has no
                        // PackageName root element (the indexer yields null), the catch falls back
                        // to the folder name.
                        xmlDoc.Load(d.GetFiles(infoFileName).First().FullName);
                        packageName = xmlDoc[infoPackageName].InnerText.Trim();
                    }
                    catch
                    {
                        packageName = d.Name;

                    }

                    foreach (FileInfo f in files)
                    {
                        //offline job info has no extension
                        if (string.IsNullOrEmpty(f.Extension))
                        {
                            // Unlike the top-level loop, a failed read here is not caught, so it
                            // ends the whole scan with an exception.
                            var of = SerializationHelper.EncryptedFileToObject<OfflineJobInfoSummary>(f.FullName);
                            //make it equals to real name
                            of.FullPackageName = packageName;
                            // FullPackageName takes the display name from Info.xml, while
                            // PackageName keeps the folder name. The folder name is the value
                            // every path builder in this class combines.
                            of.PackageName = d.Name;
                            OfflineJobListCache.Add(of);
                        }
                    }
                }
            }

            return OfflineJobListCache;
        }


        /// <summary>
        /// Writes the summary in encrypted form to OfflineInfoStorage/&lt;uuid&gt;, or to
        /// OfflineInfoStorage/&lt;package&gt;/&lt;uuid&gt; when a package is set, with no extension
        /// so GetOfflineJobInfoList reads it back. The cache list is not changed here.
        /// </summary>
        public void SaveOfflineInfo(OfflineJobInfoSummary jobInfo)
        {
            string packageNameFolder = Path.Combine(Configuration.OfflineInfoStorage, jobInfo.JobSmmry.JobUuid.ToString());
            if (!string.IsNullOrEmpty(jobInfo.PackageName))
            {
                packageNameFolder = Path.Combine(Configuration.OfflineInfoStorage, jobInfo.PackageName);
                packageNameFolder = Path.Combine(packageNameFolder, jobInfo.JobSmmry.JobUuid.ToString()); 

            };
            string file = packageNameFolder;
            SerializationHelper.ObjectToEncryptedFile(jobInfo, file);

            // Clients are notified only after both the write and the permission change return
            // without throwing.
            SerializationHelper.SetFilePermission(file);

            _guiClientManager.NotifyClientsForOfflineItemChanged();
        }

        /// <summary>
        /// This api should be called by decide to decrypt offline job before calling RemoveOfflineFilesForcibly to send message to 
        /// UI update current state of of decision on specific offline job.
        /// </summary>
        /// <param name="jobUuid"></param>
        /// <param name="clientEventType"></param>
        public void RemoveOfflineFilesForcibly(string jobUuid, ClientEventType clientEventType)
        {
            // A uuid that is not in the cache returns quietly: nothing is cleared and the GUI is
            // not touched.
            OfflineJobInfoSummary info = GetOfflineJobInfo(jobUuid);
            if (info == null)
            {
                return;
            }

            // The work item is read before ClearFilesOfJob deletes the decrypted folder it comes
            // from. GetWorkItem returns null on any failure; then there is no GUI item to update.
            ProxyWorkObject workItem = GetWorkItem(info.JobUuid, info.PackageName);
            ClearFilesOfJob(info.JobUuid, info.PackageName);

            if (workItem == null)
            {
                return;
            }

            // Decline maps to OfflineJobDeclined. Any other event maps to
            // OfflineJobCompletedAccepted when the job status is running, and to
            // OfflineJobIncompletedAccepted otherwise. In each case the existing GUI item is
            // updated, and a new item with that state is added when the update returns false.
            if (clientEventType != ClientEventType.Decline)
            {
                if (workItem.IsJobStatusRunning)
                {
                    if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workItem.WorkID.WorkID), GuiState.OfflineJobCompletedAccepted, workItem.ConnectionType, 0))
                    {
                        // Bug 793448: Offline Job need add to queue when Clear Offline Job,for uploading only
                        _guiManager.AddNewGUIItem(workItem, GuiState.OfflineJobCompletedAccepted);
                    }
                }
                else
                {
                    if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workItem.WorkID.WorkID), GuiState.OfflineJobIncompletedAccepted, workItem.ConnectionType, 0))
                    {
                        // Bug 793448: Offline Job need add to queue when Clear Offline Job,for uploading only
                        _guiManager.AddNewGUIItem(workItem, GuiState.OfflineJobIncompletedAccepted);
                    }
                }
            }
            else
            {
                if (!_guiManager.UpdateGUIItemsStatus(Guid.Parse(workItem.WorkID.WorkID), GuiState.OfflineJobDeclined, workItem.ConnectionType, 0))
                {
                    // Bug 793448: Offline Job need add to queue when Clear Offline Job,for uploading only
                    _guiManager.AddNewGUIItem(workItem, GuiState.OfflineJobDeclined);
                }
            }
        }

        /// <summary>
        /// Decrypts the job into Storage/&lt;uuid&gt; as a side effect and then reads the
        /// serialized work object. The decrypted folder is left behind. The boolean from
        /// DecryptJobFiles is ignored, so an existing plain copy can still be read when the lookup
        /// fails. Any exception yields null.
        /// </summary>
        public ProxyWorkObject GetWorkItem(string jobUuid, string packageName)
        {
            try
            {
                DecryptJobFiles(jobUuid, packageName);
                string fullPathName = Path.Combine(Configuration.Storage, jobUuid, jobUuid);
                return SerializationHelper.EncryptedFileToObject<ProxyWorkObject>(fullPathName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Backup pcp before job upload finished, in case power cease, lost pcp file or pcp file is still locked
        /// </summary>
        /// <param name="workItem"></param>
        public void BackUpCachedUploadingFile(ProxyWorkObject workItem)
        {
            // Copies <ProxyFolder>/uploadRetryProxyCacheFiles/<uuid>.pcp to
            // Storage/<uuid>/<uuid>.pcp, inside the folder that EncryptOfflineJob encrypts.
            string cachePath = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles", workItem.JobUuid + ".pcp");
            string targetPath = Path.Combine(Configuration.Storage, workItem.JobUuid, workItem.JobUuid + ".pcp");

            if (!File.Exists(cachePath))
            {
                return;
            }

            // An old backup is deleted first because File.Copy without overwrite fails when the
            // target exists. This delete is outside the try, so its errors propagate; copy and
            // permission errors are only logged.
            if (File.Exists(targetPath))
            {
                File.Delete(targetPath);
            }

            try
            {
                File.Copy(cachePath, targetPath);
                SerializationHelper.SetFilePermission(targetPath);
            }
            catch (Exception ex)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to BackUpCachedUploadingFile or SetFilePermission of file '{0}'", targetPath) + ex.Message, LogLevel.ERROR); ;
            }

        }

        /// <summary>
        /// Restore the uploaded job pcp file to cached folder if it lost while executor is updated AND remove pcp from backup folder
        /// </summary>
        /// <param name="targetPath"></param>        
        public void RestoreUpCachedUploadingFile(string targetPath)
        {
            // Rescans the info files, which also refreshes the shared cache. For each job in
            // Uploading or ErrorUploading, it decrypts the backed-up <uuid>.pcp from the job's
            // encrypted folder into targetPath. Jobs in any other state are ignored.
            List<OfflineJobInfoSummary> list = GetOfflineJobInfoList();

            foreach (OfflineJobInfoSummary info in list)
            {
                if (info.DownloadStatus == OfflineJobDownloadStatus.Uploading || info.DownloadStatus == OfflineJobDownloadStatus.ErrorUploading)
                {

                    string cachePath = Path.Combine(targetPath, info.JobUuid + ".pcp");

                    string fromFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, info.JobUuid);
                    if (!string.IsNullOrEmpty(info.PackageName))
                    {
                        fromFolder = Path.Combine(Configuration.EncryptedOfflineJobStorage, info.PackageName);
                        fromFolder = Path.Combine(fromFolder, info.JobUuid);

                    }
                    string encriptedFile = Path.Combine(fromFolder, info.JobUuid + ".pcp");

                    // A job without a backup is skipped; later jobs are still restored.
                    if (!File.Exists(encriptedFile))
                    {
                        continue;
                    }

                    // The target folder is created only once at least one backup file exists.
                    if (!Directory.Exists(targetPath))
                    {
                        Directory.CreateDirectory(targetPath);
                    }

                    // An existing file in the target is never overwritten. Decryption and
                    // permission errors are logged, and the loop continues with the next job.
                    if (!File.Exists(cachePath))
                    {
                        try
                        {
                            EnDecryptHelper.Instance.DecryptFileToFile(encriptedFile, cachePath, info.JobUuid);

                            SerializationHelper.SetFilePermission(cachePath);
                        }
                        catch (Exception ex)
                        {
                            _logger.Loging(string.Format(CultureInfo.InvariantCulture,"[OfflineJob] Failed to DecryptFileToFile or SetFilePermission of file '{0}'", cachePath) + ex.Message, LogLevel.ERROR); ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of the cache. string.Equals here is ordinal and case-sensitive, so jobUuid
        /// must match Guid.ToString() output, e.g. lowercase hex with hyphens. Returns null when
        /// nothing matches. When the cache is still null, the first read loads it from disk.
        /// </summary>
        public OfflineJobInfoSummary GetOfflineJobInfo(string jobUuid)
        {
            foreach (OfflineJobInfoSummary info in OfflineJobListCache)
            {
                if (info.JobSmmry.JobUuid.ToString().Equals(jobUuid))
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Without an async result there is nothing to wait for. With one, it blocks with no
        /// timeout. A CommonException found in AsyncState is logged and rethrown into
        /// DownloadJobSequence's catch; the result is cleared only when no error was found.
        /// </summary>
        private void WaitForDownloadComplete(ProxyWorkObject jobWorkObject)
        {
            if (jobWorkObject.PackagesDownloadAsyncResult != null)
            {
                // Synchronize the completing of downloading  
                jobWorkObject.PackagesDownloadAsyncResult.AsyncWaitHandle.WaitOne();

                CommonException potentialError = jobWorkObject.PackagesDownloadAsyncResult.AsyncState as CommonException;
                if (potentialError != null)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[Downloader] Error State - [{0}]", potentialError.ToString()), LogLevel.ERROR);
                    throw potentialError;
                }

                jobWorkObject.PackagesDownloadAsyncResult = null;
            }
        }

        private void HandleException(object downloadJobSequenceErg, OfflineJobInfoSummary offlineJobInfo, ProxyWorkObject jobWorkObject, Exception ex)
        {
            // Cleanup runs before the GUI is updated. jobWorkObject is null when creating the work
            // object threw, and in that case no GUI item is touched. A failed cleanup is logged, so
            // the failure is still reported to the waiting caller.
            try
            {
                // Clearing also drops the cache entry when the info file was already saved, and it
                // notifies clients, so the failed job does not remain as an offline item.
                ClearFilesOfJob(offlineJobInfo.JobSmmry.JobUuid.ToString(), offlineJobInfo.PackageName);
            }
            catch (Exception clearEx)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to ClearFilesOfJob '{0}'. ", offlineJobInfo.JobSmmry.JobUuid) + clearEx.Message, LogLevel.ERROR);
            }
            (downloadJobSequenceErg as DownloadJobSequenceArg).OutException = ex;
            
            if (jobWorkObject != null)
            {
                // The work object exists only once the job was locked on the server: hand it back,
                // unless the download processor reported the failure (ErrorCode): its EndWork has
                // unlocked the job already.
                if (jobWorkObject.ErrorCode == CommonErrorCode.Success)
                {
                    try
                    {
                        _serverAccessor.UnlockJob(new ExecutorJobBase { JobUuid = new Guid(jobWorkObject.JobUuid), TimeStamp = jobWorkObject.TimeStamp });
                    }
                    catch (Exception unlockEx)
                    {
                        _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Failed to unlock job '{0}'. ", jobWorkObject.JobUuid) + unlockEx.Message, LogLevel.ERROR);
                    }
                }

                // The GUI receives ErrorCode converted to an integer, not the exception passed in;
                // that exception reaches the caller only through OutException.
                _guiManager.UpdateGUIItemsStatus(Guid.Parse(jobWorkObject.WorkID.WorkID), GuiState.DownloadFailed,
                jobWorkObject.ConnectionType, Convert.ToInt32(jobWorkObject.ErrorCode, CultureInfo.CurrentCulture));
            }
        }

        private static List<string> GetOfflineInfoPaths(string uuid, string packageName, out string packageNameFolder)
        {
            var offlineInfoPath = new List<string>();
            packageNameFolder = string.Empty;

            offlineInfoPath.Add(Path.Combine(Configuration.OfflineInfoStorage, uuid));

            if (!string.IsNullOrEmpty(packageName))
            {
                string tempPackageName = Path.Combine(Configuration.OfflineInfoStorage, packageName);
                packageNameFolder = tempPackageName;
                tempPackageName = Path.Combine(tempPackageName, uuid);

                offlineInfoPath.Add(tempPackageName);

                // The package's Info.xml is in the list, so clearing any job of a package also
                // deletes that package's name file when it exists.
                offlineInfoPath.Add(Path.Combine(packageNameFolder, infoFileName));
            }

            return offlineInfoPath;
        }

        /// <summary>
        /// With extension file and without
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        private static List<string> GetEncryptedOfflineJobPaths(string uuid, string packageName, out string packageNameFolder)
        {
            // Same layout as the info paths, but the list holds folders only, with no Info.xml
            // entry.
            var offlineJobPath = new List<string>();
            packageNameFolder = string.Empty;

            offlineJobPath.Add(Path.Combine(Configuration.EncryptedOfflineJobStorage, uuid));

            if (!string.IsNullOrEmpty(packageName))
            {
                string tempPackageName = Path.Combine(Configuration.EncryptedOfflineJobStorage, packageName);
                packageNameFolder = tempPackageName;
                tempPackageName = Path.Combine(tempPackageName, uuid);

                offlineJobPath.Add(tempPackageName);
            }

            return offlineJobPath;
        }

        /// <summary>
        /// The path is handed to CacheUploadFileList.RemoveUploadCacheFile whether or not the file
        /// exists. The file is then deleted if present, and both outcomes are logged at INFO.
        /// </summary>
        private void RemoveCachedUploadingFile(string jobUuid)
        {
            string filePath = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles", jobUuid + ".pcp");
            CacheUploadFileList.RemoveUploadCacheFile(filePath);

            if (File.Exists(filePath))
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture,"[OfflineJob] RemoveCachedUploadingFile '{0}'.", jobUuid), LogLevel.INFO);
                File.Delete(filePath);
            }
            else
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture,"[OfflineJob] RemoveCachedUploadingFile '{0}'. Found no file.", jobUuid), LogLevel.INFO);
            }
        }

        /// <summary>
        /// Blocking for the caller: it returns normally only after a successful download. A worker
        /// failure is rethrown after conversion, and a failed server probe throws
        /// CommunicationServerCommunicationError.
        /// </summary>
        public void DownloadJobSequenceCheckConnectionTimely(OfflineJobInfoSummary item)
        {
            // Reset the event before start thread
            DownloadOfflineJobEvent.Reset();

            // Create a thread to wait for donwload event
            Thread downloadJobOfflineThread = new Thread(new ParameterizedThreadStart(DownloadJobSequence))
            {
                Name = "DownloadOfflineJobThread",
                IsBackground = true,
                Priority = ThreadPriority.Normal
            };

            // This object is the only channel back from the worker: HandleException stores the
            // failure in its OutException.
            DownloadJobSequenceArg downloadJobSequenceErg = new DownloadJobSequenceArg(item);
            downloadJobOfflineThread.Start(downloadJobSequenceErg);
            // Waits in 60-second slices. Each time the event is not signalled, the server is
            // probed; a failed probe aborts the worker, waits for it to end, clears the job's files
            // and throws. The loop ends only when the worker sets the event in its finally block,
            // so the caller is held until the download finishes or the connection drops.
            while (!DownloadOfflineJobEvent.WaitOne(60000))
            {
                // The server is probed only after a full 60-second slice without the event. For
                // example, a download that takes 150 s is probed twice, at 60 s and at 120 s.
                if (!_serverAccessor.Testavailble())
                {
                    // Force to close the download thread
                    try
                    {
                        downloadJobOfflineThread.Abort();
                        // The worker's own clean-up runs as it ends; it finishes before the files
                        // are cleared here.
                        downloadJobOfflineThread.Join();
                    }
                    catch (Exception ex)
                    {
                        _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[OfflineJob] Terminating of thread failed") + ex.Message, LogLevel.ERROR); ;
                    }
                    // Runs after Join, so it does not overlap the worker's own clean-up. Items
                    // that are already gone are skipped by the existence checks.
                    ClearFilesOfJob(item.JobSmmry.JobUuid.ToString(), item.PackageName);
                    throw new CommonException(CommonErrorCode.CommunicationServerCommunicationError, Resources.RMC_CommunicationServerCommunicationError);
                }
            }

            // Reached only after the worker set the event.
            if (downloadJobSequenceErg.OutException != null)
            {
                Exception dpEx = downloadJobSequenceErg.OutException;
                ExceptionHelper.ConvertExceptiontAndThrow(dpEx);
                // If ConvertExceptiontAndThrow returns without throwing, the error is wrapped as
                // UnknownError, so a worker failure never ends in a normal return.
                throw new CommonException(CommonErrorCode.UnknownError, dpEx.Message, dpEx);
            }
        }
    }
}
