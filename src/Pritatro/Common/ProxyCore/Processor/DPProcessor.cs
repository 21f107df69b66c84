/*
 * Finishes a proxy work item once its processing ends. It logs a banner for the work and its
 * device and marks failed or cancelled items as unsuccessful. It then releases the server job lock
 * when needed, pushes one final status to the GUI and deletes the temporary files the work
 * produced. EndWork drives the sequence: UpdateGUI picks a GUI state from the item's success flag,
 * server job status, offline flag and last work step, and ClearFiles removes cache, PBA, device,
 * package and offline-job files. Removing the item from the work item manager happens in a finally
 * block, after which items that failed OTAP validation are rebuilt as a new direct-connection work
 * item.
 */
#region Using
using Pritatro.Common.CustomException;
using System;
using System.Globalization;
using Pritatro.Common.CommonLog;
using System.IO;
using System.Linq;

using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLib;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.RMServer;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.ResourceRepository;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.Communication;
using Pritatro.Executor.CommonUtility;
#endregion

namespace Pritatro.Common.ProxyCore.Processor
{
    /// <summary>
    /// Base for DP processors; derived classes inherit the shared end-of-work handling in EndWork
    /// and the DP-specific service accessors.
    /// </summary>
    public abstract class DPProcessor : AbstractProcessor
    {
        /// <summary>
        /// Source of per-job temporary package data; ClearFiles checks it for null before use.
        /// </summary>
        private readonly PackagesDepository _packagesDepository;
        /// <summary>
        /// Decides whether an item is an offline job and deletes that job's stored files.
        /// </summary>
        protected readonly OfflineJobsManager OfflineJobsManager;
        /// <summary>
        /// Holds the GUI entries keyed by work id; UpdateGUI reads and updates them.
        /// </summary>
        protected readonly GUIManager GuiManager;
        /// <summary>
        /// Used only to queue a fresh work item for the same job after OTAP validation fails.
        /// </summary>
        private readonly DPWorkItemFactory _dpWorkItemFactory;

        protected readonly ICommonLog _logger;
        /// <summary>The same logger under the name some derived processors use.</summary>
        protected ICommonLog Logger => _logger;

        public DPProcessor(PackagesDepository packagesDepository, OfflineJobsManager offlineJobsManager, GUIManager guiManager,
            DPWorkItemFactory dpWorkItemFactory, IServiceFactory serviceFactory, ICommonLog logger) : base(serviceFactory)
        {
            _packagesDepository = packagesDepository;
            this.OfflineJobsManager = offlineJobsManager;
            GuiManager = guiManager;
            _dpWorkItemFactory = dpWorkItemFactory;
            _logger = logger;
        }

        /// <summary>
        /// Each read asks the factory for a new device service; the explicit cast throws
        /// InvalidCastException if the factory is not an IDPServiceFactory.
        /// </summary>
        internal IDeviceService DeviceService
        {
            get { return ((IDPServiceFactory)ServiceFactory).CreateDeviceService(); }
        }

        internal IDPJobService DPJobService
        {
            // The as-cast yields null when the job service is not an IDPJobService; EndWork reads
            // its ServerAccessor to unlock or re-create jobs.
            get { return JOBService as IDPJobService; }
        }

        public override void EndWork(IWorkObject workItem)
        {
            // The incoming work object is expected to be a ProxyWorkObject; every later step reads
            // its properties.
            var item = workItem as ProxyWorkObject;

            // Builds the start banner; with a linked device it adds device, radio and logic ids,
            // printing null or empty ids as empty brackets.
            var dataToLog = "";
            if (item.LinkedDevice != null)
            {
                dataToLog = "@@@@@@@@@@@@@@@@@@[Proxy EndProcessor]@@@@@@@@@@@@@@@@@@@" + Environment.NewLine
                 + "EndProcessor Begin. " + Environment.NewLine
                 + "Work ID: [ " + item.WorkID.WorkID + " ]" + Environment.NewLine
                 + "Device ID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.DeviceID) ? "" : item.LinkedDevice.DeviceID) + " ]" + Environment.NewLine
                 + "Device RadioID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.RadioID) ? "" : item.LinkedDevice.RadioID) + " ]" + Environment.NewLine
                 + "Device LogicID: [ " + (string.IsNullOrEmpty(item.LinkedDevice.LogicID) ? "" : item.LinkedDevice.LogicID) + " ]" + Environment.NewLine
                 + "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            }
            else
            {
                dataToLog = "@@@@@@@@@@@@@@@@@@[Proxy EndProcessor]@@@@@@@@@@@@@@@@@@@" + Environment.NewLine
                 + "EndProcessor Begin. " + Environment.NewLine
                 + "Work ID: [ " + item.WorkID.WorkID + " ]" + Environment.NewLine
                 + "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            }
            _logger.Loging(dataToLog, LogLevel.INFO);


            // A fail-completed or cancel-completed item counts as unsuccessful even if IsSucceed
            // was set earlier, so the unlock check and the GUI branches below treat it as a
            // failure.
            if (item.WorkListItemStatus.Equals(WorkListItemStatus.FailCompleted) || item.WorkListItemStatus.Equals(WorkListItemStatus.CancelCompleted))
                item.IsSucceed = false;

            try
            {
                // The server lock is released only for an unsuccessful item whose job is not
                // marked running and that has a job summary; the uuid and timestamp identify the
                // locked job.
                if (!item.IsSucceed && !item.IsJobStatusRunning && item.JobSummary != null)
                    this.DPJobService.ServerAccessor.UnlockJob(new ExecutorJobBase()
                    {
                        JobUuid = item.JobSummary.JobUuid,
                        TimeStamp = item.JobSummary.TimeStamp
                    });

                // The GUI update runs before file clearing; if it throws, clearing is skipped, the
                // catch logs the error and the finally block still runs.
                UpdateGUI(item);

                // Files are kept only when the connection is Direct, device info exists, the OTAP
                // type is P2TDefault and the first task's operation is Unknown; any other
                // combination clears them. Short-circuiting means TasksList[0] is read only when
                // the first three tests all pass.
                if (item.ConnectionType != ConnectionMethod.Direct || item.DevInfo == null || item.DevInfo.ConnectionInfo.OtapConnectionType != OTAPConnectionType.P2TDefault
                    || item.Task.TasksList[0].TaskOpType != TaskOpType.Unknown)
                    ClearFiles(item);
            }
            catch (Exception e)
            {
                _logger.Loging(e);
            }
            finally
            {
                // Removal has its own try so that a failure here is logged without stopping the
                // OTAP re-creation step that follows.
                try
                {
                    ServiceFactory.GetWorkItemManager().RemoveWorkItem(workItem);
                }
                catch (Exception e)
                {
                    _logger.Loging(e);
                    _logger.Loging("Clear device list in DevicesManager.", LogLevel.DEBUG);
                }
                // After removal, an item whose OTAP validation failed is queued again from the
                // same job summary, linked device and device info, always over a Direct
                // connection.
                if (item.IsOTAPValidationFailed)
                {
                    System.Threading.Thread.Sleep(5000); //Sleep ther thread to vaoid Agent interface cannot get backup before finish.
                    _dpWorkItemFactory.CreateWorkItemFromJobSummary(this.DPJobService.ServerAccessor, ConnectionMethod.Direct, item.JobSummary, item.LinkedDevice, item.DevInfo);
                }
            }
        }

        /// <summary>
        /// Deletes, in order, the upload-retry cache file, the PBA file with its BBF file, the
        /// radio-specific PBA file, the device info file, the package temporaries and, for some
        /// offline jobs, their stored files.
        /// </summary>
        private void ClearFiles(ProxyWorkObject item)
        {
            _logger.Loging("EndProcessor: Clear Files.", LogLevel.INFO);
            // For JobUuid "abc" the path is ProxyFolder/uploadRetryProxyCacheFiles/abc.pcp; the
            // entry is removed from the upload cache list whether or not the file existed.
            var clearUploadDepositoryFilePath = Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles", item.JobUuid + ".pcp");
            if (File.Exists(clearUploadDepositoryFilePath))
            {
                File.Delete(clearUploadDepositoryFilePath);
            }
            CacheUploadFileList.RemoveUploadCacheFile(clearUploadDepositoryFilePath);

            // Before the PBA file is deleted it is parsed to find the BBF file it refers to; any
            // exception while parsing or deleting that file is caught and ignored so the PBA file
            // itself is still deleted.
            if (item.HavePBA && item.PbaFileInfo.Exists)
            {
                try
                {

                    var tempPbaObj = PbaObject.DeserializeFrom(item.PbaFileInfo.FullName);
                    // Only the first file set named BBF and only its first file item are
                    // considered; an empty item list deletes nothing.
                    if (tempPbaObj.FileSetList.Count(m => m.Name == "BBF") > 0)
                    {
                        var bbfFileSet = tempPbaObj.FileSetList.First(m => m.Name == "BBF");
                        if (bbfFileSet.FileItemsList.Count > 0)
                        {
                            if (File.Exists(bbfFileSet.FileItemsList[0].FilePath))
                            {
                                File.Delete(bbfFileSet.FileItemsList[0].FilePath);
                            }
                        }
                    }
                }
                catch
                {
                }
                File.Delete(item.PbaFileInfo.FullName);
            }
            // Runs regardless of HavePBA, because the radio-specific PBA file is located by name
            // rather than through the item.
            ClearPBAFiles(item);

            if (item.HaveDeviceInfo && item.DeviceFileInfo.Exists)
            {
                File.Delete(item.DeviceFileInfo.FullName);
            }

            var packagesDepository = this._packagesDepository;
            // Temporary package data is cleared only when a depository was supplied and the job
            // uuid is non-empty.
            if (packagesDepository != null && !string.IsNullOrEmpty(item.JobUuid))
            {
                packagesDepository.ClearTemporary(item.JobUuid);
            }

            // For offline jobs, stored files are cleared on fail or cancel completion, or when the
            // job did not complete successfully and was either cancelled by DP or still marked
            // running; && binds tighter than ||, so successfully completed offline jobs keep their
            // files.
            if (this.OfflineJobsManager.IsOfflineJob(item))
            {
                if (item.WorkListItemStatus == WorkListItemStatus.FailCompleted ||
                        item.WorkListItemStatus == WorkListItemStatus.CancelCompleted ||
                        item.WorkListItemStatus != WorkListItemStatus.SucCompleted && (item.IsDpCanceledOfflineJob || item.IsJobStatusRunning) //Imexport Job only clear while cancel or running
                    )
                {
                    this.OfflineJobsManager.ClearFilesOfJob(item.JobUuid);
                }
            }
        }

        /// <summary>
        /// Deletes the PBA file named from the linked device's radio id and the work id, if present
        /// in the configured PBA folder under the proxy folder.
        /// </summary>
        private void ClearPBAFiles(ProxyWorkObject item)
        {

            var pbaFolderName = Path.Combine(EnvironmentHelper.ProxyFolder, AppConfiguration.Instance.ProxyFilesFolderPath,
                 AppConfiguration.Instance.PbaFileFolderPath);

            // The work id must parse as a Guid; format "N" drops hyphens, so
            // 00000000-0000-0000-0000-000000000001 becomes 00000000000000000000000000000001 and,
            // with radio id R1, the file name is R1_00000000000000000000000000000001.xml.
            var tempHandledUuidString = new Guid(item.WorkID.WorkID).ToString("N");
            string specialPbaFileName = item.LinkedDevice.RadioID + "_" + tempHandledUuidString + ".xml";

            var specialPbaFileFullName = Path.Combine(pbaFolderName, specialPbaFileName);
            if (File.Exists(specialPbaFileFullName))
            {
                File.Delete(specialPbaFileFullName);
            }
        }

        /// <summary>
        /// Acts only for items with a job and only when the GUI holds entries for the work id; each
        /// path through the branches makes one status update.
        /// </summary>
        private void UpdateGUI(ProxyWorkObject item)
        {
            if (item.HaveJob)
            {
                // Prefix for every log line below; it is empty unless both the linked device and
                // the job summary exist, and for USB devices the radio id is labelled as the USB
                // port.
                string SummaryStr;
                if (item.LinkedDevice != null && item.JobSummary != null)
                {
                    SummaryStr = "Job Name: [" + (string.IsNullOrEmpty(item.JobSummary.JobName) ? "" : item.JobSummary.JobName) + "] , " +
                        ((item.LinkedDevice.ConnectionType == ConnectionMethod.USB) ? "USB Port: [" : "Device Radio ID: [") +
                        (string.IsNullOrEmpty(item.LinkedDevice.RadioID) ? "" : item.LinkedDevice.RadioID) + "] , " +
                        "Device ID: [" + (string.IsNullOrEmpty(item.LinkedDevice.DeviceID) ? "" : item.LinkedDevice.DeviceID) + "]" +
                        Environment.NewLine;
                }
                else
                {
                    SummaryStr = "";
                }

                var errorStr = string.Empty;
                // Error text is built only for a non-zero code, so a code of 0 leaves errorStr
                // empty and log lines carry no error suffix.
                if (Convert.ToInt32(item.ErrorCode, CultureInfo.InvariantCulture) != 0)
                {
                    string errorString = string.Empty;
                    try
                    {
                        // The error code's enum name is the resource key; a missing resource or
                        // any lookup exception falls back to the unknown-error text.
                        CommonErrorCode commonErrorCode = item.ErrorCode;
                        errorString = Resources.ResourceManager.GetString(commonErrorCode.ToString());
                        if (string.IsNullOrEmpty(errorString))
                        {
                            errorString = RMDeviceMontior.UnKownError;
                        }
                    }
                    catch (Exception)
                    {
                        errorString = RMDeviceMontior.UnKownError;
                    }
                    // For code 12 with resource text "Timeout" this yields "Error Code: 12
                    // [Timeout]".
                    errorStr += string.Format(CultureInfo.CurrentCulture, "Error Code: {0} [{1}]",
                        Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture), errorString);
                }

                // GUI entries are keyed by the Guid form of the work id.
                var guiInfoList = this.GuiManager.GetGUIItem(new Guid(item.WorkID.WorkID));
                if (guiInfoList != null && guiInfoList.Count > 0)
                {
                    // Successful completion takes priority over every other branch and returns at
                    // once after marking the entry for removal.
                    if (item.WorkListItemStatus.Equals(WorkListItemStatus.SucCompleted))
                    {
                        _logger.Loging(SummaryStr + "Delete_AsOfflineJobImportExport" + errorStr, LogLevel.WARN);
                        this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_AsOfflineJobImportExport,
                            item.ConnectionType, Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                        return;
                    }

                    // A DP-side cancellation of an offline job is reported unless the server
                    // already reports the job as cancelled.
                    if (item.JobStatus != WorkItemJobStatus.Cancel && item.IsDpCanceledOfflineJob)
                    {
                        _logger.Loging(SummaryStr + "The job is Canceled by DP." + errorStr, LogLevel.WARN);
                        this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.CANCELbyDP_OfflineJob,
                            item.ConnectionType, Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                    }
                    else if (item.IsSucceed && item.IsJobStatusRunning)
                    {
                        // Success while the job is marked running reports the job as performed.
                        _logger.Loging(SummaryStr + "The job performed", LogLevel.WARN);
                        this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Performed, item.ConnectionType);
                    }
                    else if (item.IsSucceed && item.Task.TasksCount == 1 && item.Task.TasksList[0].TaskOpType == TaskOpType.SwitchOver)
                    {
                        // A successful single SwitchOver task that is not marked running gets the
                        // SwitchOver-success removal state.
                        _logger.Loging(SummaryStr + "The switchOver job performed but this job is cancelled in server.", LogLevel.WARN);
                        this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_SwitchOverSuc, item.ConnectionType);
                    }
                    else if (!item.IsSucceed && item.IsJobStatusRunning)
                    {
                        // Failed while marked running: the server status decides between the
                        // cancel, expire and delete states, and any other status falls through to
                        // an execution error.
                        if (item.JobStatus == WorkItemJobStatus.Cancel)
                        {
                            if (item.IsOfflineJob)
                            {
                                _logger.Loging(SummaryStr + "The job cancelled by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_JobCancelByServer_FromOfflineToOnline, item.ConnectionType);
                            }
                            else
                            {
                                _logger.Loging(SummaryStr + "The job cancelled by sever, but it already performed before cancel event arrived.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_SwitchOverSuc, item.ConnectionType);
                            }
                        }
                        else if (item.JobStatus == WorkItemJobStatus.Expired)
                        {
                            _logger.Loging(SummaryStr + "The job expired by sever, but it already performed before cancel event arrived.", LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Expired, item.ConnectionType);
                        }
                        else if (item.JobStatus == WorkItemJobStatus.Deleted)
                        {
                            if (item.IsOfflineJob)
                            {
                                _logger.Loging(SummaryStr + "The job deleted by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_JobCancelByServer_FromOfflineToOnline, item.ConnectionType);
                            }
                            else
                            {
                                _logger.Loging(SummaryStr + "The job deleted by sever, but it already performed before cancel event arrived.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Completed, item.ConnectionType);
                            }
                        }
                        else
                        {
                            _logger.Loging(SummaryStr + "The job met error in excuting. " + errorStr, LogLevel.WARN);
                            // ExecutorUtility.IsError decides whether the code for this connection
                            // type shows as FAIL or as Stop, and the numeric code is passed along.
                            GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID),
                               ExecutorUtility.IsError(item.ConnectionType, item.ErrorCode) ? GuiStatusInfo.GuiState.FAIL : GuiStatusInfo.GuiState.Stop, item.ConnectionType,
                               Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                        }
                    }
                    else
                    {
                        // Remaining cases are jobs not marked running; server status is checked
                        // first, then the last work step, and anything else is a plain failure.
                        if (item.JobStatus == WorkItemJobStatus.Cancel)
                        {
                            if (item.IsOfflineJob)
                            {
                                _logger.Loging(SummaryStr + "The job cancelled by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_OfflineJobCancelByServer,
                                  item.ConnectionType);
                            }
                            else
                            {
                                _logger.Loging(SummaryStr + "The job cancelled by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_Cancel, item.ConnectionType);
                            }
                        }
                        else if (item.JobStatus == WorkItemJobStatus.Expired)
                        {
                            _logger.Loging(SummaryStr + "The job expired by sever.", LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_Expire, item.ConnectionType);
                        }
                        else if (item.JobStatus == WorkItemJobStatus.Reserved)
                        {
                            // A Reserved status removes the entry because another device
                            // programmer holds the job.
                            _logger.Loging(SummaryStr + "The job is hanndled by another device programmer.", LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_Reserved, item.ConnectionType);
                        }
                        else if (item.JobStatus == WorkItemJobStatus.Deleted)
                        {
                            if (item.IsOfflineJob)
                            {
                                _logger.Loging(SummaryStr + "The job deleted by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_OfflineJobCancelByServer,
                                   item.ConnectionType);
                            }
                            else
                            {
                                _logger.Loging(SummaryStr + "The job deleted by sever.", LogLevel.WARN);
                                this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_JobCancelFromServer,
                                     item.ConnectionType);
                            }
                        }
                        else if (item.LastWorkStatus == WorkStatus.QueryJob)
                        {
                            // The last work step tells where the job stopped, so query and
                            // download failures get their own GUI states with the error code.
                            _logger.Loging(SummaryStr + "The job failed in query job from server." + errorStr, LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.QueryJobFail,
                                       item.ConnectionType, Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                        }
                        else if (item.LastWorkStatus == WorkStatus.DownloadFiles)
                        {
                            _logger.Loging(SummaryStr + "The job failed in download job from server." + errorStr, LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.DownloadFilesFail,
                                       item.ConnectionType, Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                        }
                        else
                        {
                            // Fallback when no server status or known step applies; the entry is
                            // removed as failed with its error code.
                            _logger.Loging(SummaryStr + "The job failed." + errorStr, LogLevel.WARN);
                            this.GuiManager.UpdateGUIItemsStatus(new Guid(item.WorkID.WorkID), GuiStatusInfo.GuiState.Delete_Fail,
                                     item.ConnectionType, Convert.ToInt32(item.ErrorCode, CultureInfo.CurrentCulture));
                        }
                    }
                }
            }
        }
    }
}
