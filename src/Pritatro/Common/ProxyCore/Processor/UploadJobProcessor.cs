/*
 * Finishes a proxy work item after its device job by reporting the result to the server in the
 * background. ExecuteWorkItem logs the item, refreshes its GUI row and stores it in
 * CurrentProxyWorkItem before starting TasksDoIt on a task, so the item and the rollBackJob and
 * isPushBack flags are instance state shared with that background run. Uploading picks the server
 * call from the item's flags, and TasksDoIt retries it or records the error when it throws. A
 * result that still cannot be uploaded is cached to an encrypted file for a later retry. The
 * finally block ends the work item unless the push-back or cache path took it over, and rolls the
 * job back to pending when Uploading asked for it.
 */
using Pritatro.DPCommon.CommonCoreInterface;
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Pritatro.Common.CommonCore;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.Communication.CommonUtil;

namespace Pritatro.Common.ProxyCore.Processor
{
    public class UploadJobProcessor : DPProcessor
    {
        /// <summary>
        /// Set by Uploading for an online job that neither succeeded nor reported an error; the
        /// finally block of TasksDoIt then calls RollbackJob.
        /// </summary>
        private bool rollBackJob = false;
        /// <summary>
        /// Written by TasksByThread just before the background task starts and read by every later
        /// step.
        /// </summary>
        private ProxyWorkObject CurrentProxyWorkItem { get; set; }
        private readonly GUIManager _guiManager;
        private readonly IWorkItemManager _workItemManager;
        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            ProxyWorkObject item = workItem as ProxyWorkObject;
            // The previous status is recorded as Waiting before any upload work starts.
            item.LastWorkStatus = WorkStatus.Waiting;

            string str;

            if (item.LinkedDevice != null)
            {
                str = "@@@@@@@@@@@@@@@@[UploadJobProcessor]@@@@@@@@@@@@@@@" + Environment.NewLine +
                      "UploadJobProcessor Begin. " + Environment.NewLine +
                      "Work ID: [ " + item.WorkID.WorkID + " ]" + Environment.NewLine +
                      "Device ID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.DeviceID) ? "" : item.LinkedDevice.DeviceID) + " ]" + Environment.NewLine +
                      "Device RadioID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.RadioID) ? "" : item.LinkedDevice.RadioID) + " ]" + Environment.NewLine +
                      "Device LogicID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.LogicID) ? "" : item.LinkedDevice.LogicID) + " ]" + Environment.NewLine +
                      "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            }
            else
            {
                str = "@@@@@@@@@@@@@@@@[UploadJobProcessor]@@@@@@@@@@@@@@@" + Environment.NewLine +
                                     "UploadJobProcessor Begin. " + Environment.NewLine +
                                     "Work ID: [ " + item.WorkID.WorkID + " ]" + Environment.NewLine +
                                     "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            }
            _logger.Loging(str, LogLevel.WARNING);
            _logger.Loging("Update Gui Item to AwaitingUploadingFiles", LogLevel.WARNING);
            // The GUI row reflects the item's current WorkStatus, and only items that have a job
            // get a row.
            ProxyCommProcessFunctions.UpdateGUIItem(item, this.GuiManager);

            _logger.Loging("Upload Status and Files", LogLevel.WARNING);
            TasksByThread(item);
        }

        /// <summary>
        /// Cleared when the item is pushed back or handed to the cache. While it is true, the
        /// finally block in TasksDoIt deletes any cache file and ends the work item.
        /// </summary>
        private bool isPushBack = true;

        public UploadJobProcessor(PackagesDepository packagesDepository, OfflineJobsManager offlineJobsManager, GUIManager guiManager,
            DPWorkItemFactory dpWorkItemFactory, IWorkItemManager workItemManager, IServiceFactory serviceFactory, ICommonLog logger)
            : base(packagesDepository, offlineJobsManager, guiManager, dpWorkItemFactory, serviceFactory, logger)
        {
            this._guiManager = guiManager;
            _workItemManager = workItemManager;
        }

        /// <summary>
        /// Returns right after scheduling TasksDoIt. The catch sees only a failure to start the
        /// task; exceptions thrown inside TasksDoIt are handled there.
        /// </summary>
        private void TasksByThread(ProxyWorkObject item)
        {
            CurrentProxyWorkItem = item;
            try
            {
                Task.Factory.StartNew(() =>
                {
                    TasksDoIt();
                });
            }
            catch (Exception ex)
            {
                _logger.Loging(ex.Message, LogLevel.WARNING);
                _logger.Loging("unhandled exception in proxy upload processor", LogLevel.WARNING);
            }
        }

        /// <summary>
        /// Makes at most one DPJobService call per run, chosen in this order: a succeeded job is
        /// finished, a cancelled offline job goes back to pending, an errored or offline job
        /// reports its error code, and anything else is flagged for rollback. If decrypting an
        /// offline job's files fails, it returns with no call and no rollback flag.
        /// </summary>
        private void Uploading()
        {
            if (CurrentProxyWorkItem.IsOfflineJob && !CurrentProxyWorkItem.IsDpCanceledOfflineJob)
            {
                bool decryptJobFiles = OfflineJobsManager.DecryptJobFiles(CurrentProxyWorkItem.JobUuid);
                if (!decryptJobFiles)
                {
                    return;
                }
            }

            if (CurrentProxyWorkItem.IsSucceed)
            {
                if (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.OTAP)
                {
                    // A firmware upgrade over IP_IP_BBF was handed to the firmware download; its
                    // progress reports end the job on the server (the finally block ends the item).
                    if (CurrentProxyWorkItem.DevInfo?.ConnectionInfo != null && CurrentProxyWorkItem.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.IP_IP_BBF &&
                        CurrentProxyWorkItem.Task?.TasksList != null && CurrentProxyWorkItem.Task.TasksList[0].TaskOpType == TaskOpType.Upgrade)
                    {
                        return;
                    }
                    // A Wide_Area_SU item whose first task is FWDL is ended here rather than
                    // finished on the server. Both checks read TasksList[0], so an empty task list
                    // throws, and TasksDoIt handles that as a failed upload.
                    if (CurrentProxyWorkItem.DevInfo?.ConnectionInfo != null && CurrentProxyWorkItem.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.Wide_Area_SU)
                    {
                        if (CurrentProxyWorkItem.Task?.TasksList != null && CurrentProxyWorkItem.Task.TasksList[0].TaskOpType == TaskOpType.FWDL)
                        {
                            EndWork(CurrentProxyWorkItem);
                            return;
                        }
                    }
                }

                // The row shows awaitingUploadingFiles while FinishJob sends the result.
                this._guiManager.UpdateGUIItemsStatus(Guid.Parse(this.CurrentProxyWorkItem.WorkID.WorkID), GuiStatusInfo.GuiState.awaitingUploadingFiles, this.CurrentProxyWorkItem.ConnectionType);
                this.DPJobService.FinishJob(this.CurrentProxyWorkItem);
                return;
            }
            if (CurrentProxyWorkItem.IsDpCanceledOfflineJob)
            {
                DPJobService.UpdateJobStatusToPending(CurrentProxyWorkItem);
                return;
            }
            // Offline jobs report their error code here even when ExecutorUtility.IsError returns
            // false.
            if (ExecutorUtility.IsError(this.CurrentProxyWorkItem.ConnectionType, this.CurrentProxyWorkItem.ErrorCode) || CurrentProxyWorkItem.IsOfflineJob)
            {
                DPJobService.UploadErrorCode(CurrentProxyWorkItem, CurrentProxyWorkItem.ErrorCode);
                return;
            }

            // Reached only for an online job that did not succeed and whose error code does not
            // count as an error for its connection type.
            rollBackJob = true;
        }


        /// <summary>
        /// Runs on the background task. Uploading runs only while the job is running or for a
        /// cancelled offline job; otherwise nothing is sent and the finally block just ends the
        /// work item.
        /// </summary>
        private void TasksDoIt()
        {
            try
            {
                // notify GUI progress status
                _logger.Loging("Update GUI Item to UploadingFiles.", LogLevel.WARNING);

                if (CurrentProxyWorkItem.IsJobStatusRunning || CurrentProxyWorkItem.IsDpCanceledOfflineJob)
                {
                    // upload status and files to server.
                    Uploading();
                }
            }
            catch (FaultException<CommonExceptionData> fault)
            {
                // A fault on a succeeded job turns it into a failed one. The job then tries to
                // report the fault's error code, or ERROR_UPLOAD_JOB_RESULT_TO_DP when the fault
                // carries no detail.
                if (CurrentProxyWorkItem.IsSucceed)
                {
                    _logger.Loging(fault);
                    if (fault.Detail != null)
                    {
                        CurrentProxyWorkItem.ErrorCode = fault.Detail.ErrorCode;
                    }
                    else
                    {
                        CurrentProxyWorkItem.ErrorCode = CommonErrorCode.ERROR_UPLOAD_JOB_RESULT_TO_DP;
                    }

                    CurrentProxyWorkItem.IsSucceed = false;

                    // When NoWay2UpdateJob returns true for the code, nothing is reported and the
                    // job is only logged as abandoned.
                    if (!DPCommon.CommonUtility.ExceptionHandler.NoWay2UpdateJob(CurrentProxyWorkItem.ErrorCode))
                    {
                        try
                        {
                            DPJobService.UploadErrorCode(CurrentProxyWorkItem, CurrentProxyWorkItem.ErrorCode);
                        }
                        catch (Exception e)
                        {
                            _logger.Loging(e);
                            //can not callback to DP indicate that network issue happened.
                            isPushBack = false;
                            // Clearing isPushBack stops the finally block from deleting the cache
                            // and ending this item, which goes back to the waiting queue instead.
                            CurrentProxyWorkItem.WorkStatus = WorkStatus.Waiting;
                            ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, _workItemManager, _guiManager, _logger);
                            _logger.Loging("UploadJobProcessor: upload job fail exception by network dis-connect,push back to work list to retry later and cache file.", LogLevel.WARNING);
                        }
                    }
                    else
                    {
                        _logger.Loging("Job " + CurrentProxyWorkItem.JobUuid + " has been changed, just abandon this job.",
                            LogLevel.WARNING_SUMMARY);
                    }
                }
                else
                {
                    if (fault.Detail != null)
                    {
                        CurrentProxyWorkItem.ErrorCode = fault.Detail.ErrorCode;
                    }
                    else
                    {
                        CurrentProxyWorkItem.ErrorCode = CommonErrorCode.ERROR_UPLOAD_JOB_RESULT_TO_DP;
                    }

                    // For a job that had already failed, the fault only updates the error code.
                    // isPushBack stays true, so the finally block ends the item.
                    _logger.Loging("UploadJobProcessor: upload job fail exception, go end processor to remove it.", LogLevel.WARNING);
                }

            }
            catch (Exception ex)
            {
                _logger.Loging(ex);

                // Makes up to two more attempts, each after a 5 s pause. uploadRetrySuccess is set
                // before Uploading and cleared only if Uploading throws, and retryCount grows
                // before the call, so the log shows 0 and then 1. Example: the first retry throws
                // and the second returns normally, so the loop ends in success after about 10 s.
                int retryCount = 0;
                bool uploadRetrySuccess = false;
                while (retryCount < 2 && !uploadRetrySuccess)
                {
                    _logger.Loging("UploadJobProcessor: Retry upload job result to server ." + retryCount, LogLevel.WARNING);
                    try
                    {
                        Thread.Sleep(5000);
                        retryCount++;
                        uploadRetrySuccess = true;
                        Uploading();
                    }
                    catch (Exception)
                    {
                        uploadRetrySuccess = false;
                    }
                }

                if (!uploadRetrySuccess)
                {
                    // Both retries failed. The cache file is named after JobUuid, so an item with
                    // an empty id cannot be cached; isPushBack then stays true and the finally
                    // block ends it.
                    if (!String.IsNullOrEmpty(CurrentProxyWorkItem.JobUuid))
                    {
                        CacheUploadProxyJob2File(CurrentProxyWorkItem);
                    }
                    else
                    {
                        _logger.Loging("UploadJobProcessor: Fail to cache! JobUUID is null or empty", LogLevel.WARNING);
                    }
                }
                else
                {
                    _logger.Loging("UploadJobProcessor: Success! Retry upload job result to server .", LogLevel.WARNING);
                }
            }
            finally
            {
                // Rebuilds the same cache path that CacheUploadProxyJob2File writes, deletes that
                // file and drops it from CacheUploadFileList before ending the item.
                if (isPushBack)
                {
                    // To check whether it is original job or caching job.
                    string pcpFileCache = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles",
                        CurrentProxyWorkItem.JobUuid + ".pcp");
                    if (System.IO.File.Exists(pcpFileCache))
                    {
                        System.IO.File.Delete(pcpFileCache);
                    }
                    CacheUploadFileList.RemoveUploadCacheFile(pcpFileCache);
                    EndWork(CurrentProxyWorkItem);
                }
                // Runs even when the item was pushed back or cached, and blocks for the 3 s wait
                // inside RollbackJob.
                if (rollBackJob)
                {
                    RollbackJob();
                }
            }
        }

        /// <summary>
        /// The parameter has the same name as the property, and the caller passes that property.
        /// Clearing isPushBack first makes this method responsible for the item on every path:
        /// NoNeedToCacheItAnyMore ends it, the cache list takes it over, or the item is pushed
        /// back.
        /// </summary>
        private void CacheUploadProxyJob2File(ProxyWorkObject CurrentProxyWorkItem)
        {
            //to cache file, just return, end this processor job,the status has been cached before BeginProgram to service executor.
            isPushBack = false;

            if (NoNeedToCacheItAnyMore(CurrentProxyWorkItem))
            {
                return;
            }

            // The row shows this state while the result waits for a later upload.
            this._guiManager.UpdateGUIItemsStatus(Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID), GuiStatusInfo.GuiState.awaitingSessionOpen, CurrentProxyWorkItem.ConnectionType);
            try
            {
                string runRetryProxyCacheFilesFolder = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles");
                if (!Directory.Exists(runRetryProxyCacheFilesFolder))
                {
                    Directory.CreateDirectory(runRetryProxyCacheFilesFolder);
                }
                string retryRunCacheFile = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles",
                    CurrentProxyWorkItem.JobUuid + ".pcp");
                // Any older cache for the same job is replaced, so there is at most one file per
                // JobUuid.
                if (File.Exists(retryRunCacheFile))
                {
                    File.Delete(retryRunCacheFile);
                }

                // The encrypted file holds the whole work object as it stands now, including the
                // error code and flags set by the earlier steps.
                SerializationHelper.ObjectToEncryptedFile(CurrentProxyWorkItem, retryRunCacheFile);

                // For offline jobs, back up the cached uploading file and re-encrypt the job files.
                if (CurrentProxyWorkItem.IsOfflineJob)
                {
                    try
                    {
                        this.OfflineJobsManager.BackUpCachedUploadingFile(CurrentProxyWorkItem);
                        this.OfflineJobsManager.EncryptLatestFilesAndDeleteDecryptedFiles(CurrentProxyWorkItem);
                    }
                    catch (Exception ex)
                    {
                        _logger.Loging("Failed to address the OfflineJob in CacheUploadProxyJob2File() of UploadJobProcessor." + ex.Message, 
                                                                                                                   LogLevel.WARNING_SUMMARY);
                    }
                }
	
                // A one-minute pause on the background thread. The item's status is checked again
                // afterwards because it may have been marked for removal during the wait.
                Thread.Sleep(60 * 1000);
                if (NoNeedToCacheItAnyMore(CurrentProxyWorkItem))
                {
                    return;
                }
                // to avoid the DP no response server start up.
                CacheUploadFileList.AddNewUploadCacheFileAndRemoveFromWorkList(retryRunCacheFile, CurrentProxyWorkItem, this.ServiceFactory);

            }
            catch (Exception ex)
            {
                // A failure anywhere above, including folder creation or serialization, marks the
                // upload as failed in the GUI. The method then waits a minute and requeues the
                // item as Waiting.
                _logger.Loging("Job finished, but cannot upload job result, also cannot cache job result: " + ex.Message, LogLevel.ERROR);

                this._guiManager.UpdateGUIItemsStatus(Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID), GuiStatusInfo.GuiState.uploadFailed, CurrentProxyWorkItem.ConnectionType);

                Thread.Sleep(60 * 1000);
                CurrentProxyWorkItem.WorkStatus = WorkStatus.Waiting;
                ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, _workItemManager, this.GuiManager, _logger);
            }
        }


        /// <summary>
        /// Returns true after ending the item when it is being removed or has been removed from the
        /// GUI; a Removing status is reset to Normal first.
        /// </summary>
        private bool NoNeedToCacheItAnyMore(ProxyWorkObject CurrentProxyWorkItem)
        {
            if (CurrentProxyWorkItem.WorkListItemStatus == WorkListItemStatus.Removing)
            {
                // DP said the device is plugged out, so remove it from work list
                CurrentProxyWorkItem.WorkListItemStatus = WorkListItemStatus.Normal;
                EndWork(CurrentProxyWorkItem);
                return true;
            }
            if (CurrentProxyWorkItem.WorkListItemStatus == WorkListItemStatus.RemovedFromGui)
            {
                // the device is open in RM, so discard the current job.
                EndWork(CurrentProxyWorkItem);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blocks the background thread and then makes a single UpdateJobStatusToPending call whose
        /// exceptions are not caught here.
        /// </summary>
        private void RollbackJob()
        {
            // wait 3s to avoid that DP uploadJobResult is not completed, but server receive a new updateJob request.
            Thread.Sleep(3 * 1000);
            DPJobService.UpdateJobStatusToPending(CurrentProxyWorkItem);
        }
    }
}
