/*
 * Finds out whether a detected device has a job and routes its work item. ExecuteWorkItem logs and
 * stores the item, then starts QueryJobTask in the background. QueryJobTask ends the item if an
 * offline job exists for the same serial number; otherwise it queries the job service, ends SRO
 * jobs, and hands the result to WorkItemFlow. WorkItemFlow shows new radios as NoManage and tries
 * to auto-add them, shows NoJob items and ends them, and for a job it locks it on the server
 * before asking for confirmation or pushing it on. Failures end the item with IsSucceed false.
 */
using System;
using System.Threading.Tasks;
using Pritatro.Common;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Executor.CommonUtility;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Common.ProxyCore.Processor
{
    public class QueryJobProcessor : DPProcessor
    {
        private readonly GUIClientManager _guiClientManager;
        private readonly DPDeviceService _dpDeviceService;
        private readonly AppConfiguration _appConfiguration;

        public QueryJobProcessor(PackagesDepository packagesDepository, OfflineJobsManager offlineJobsManager,
            GUIManager guiManager, DPWorkItemFactory dpWorkItemFactory, GUIClientManager guiClientManager,
            DPDeviceService dpDeviceService, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger) : base(packagesDepository, offlineJobsManager, guiManager, dpWorkItemFactory, serviceFactory, logger)
        {
            _guiClientManager = guiClientManager;
            _dpDeviceService = dpDeviceService;
            _appConfiguration = appConfiguration;
        }

        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            ProxyWorkObject item = workItem as ProxyWorkObject;
            // A work item that is not a ProxyWorkObject is ignored without logging.
            if (item == null) { return; }
            item.LastWorkStatus = WorkStatus.None;
            // Null-conditional access lets items without a WorkID or LinkedDevice still be logged,
            // with empty fields.
            var info = "@@@@@@@@@@@@@@@[" + nameof(QueryJobProcessor) + "]@@@@@@@@@@@@@@@@@" + Environment.NewLine +
                       "Work ID: [ " + item.WorkID?.WorkID + " ]  Device ID: [ " +
                       (String.IsNullOrEmpty(item.LinkedDevice?.DeviceID) ? "" : item.LinkedDevice?.DeviceID) + " ]" +
                       Environment.NewLine +
                       "Device RadioID: [ " +
                       (String.IsNullOrEmpty(item.LinkedDevice?.RadioID) ? "" : item.LinkedDevice?.RadioID) +
                       " ]  Device LogicID: [ " +
                       (String.IsNullOrEmpty(item.LinkedDevice?.LogicID) ? "" : item.LinkedDevice?.LogicID) + " ]" +
                       Environment.NewLine +
                       "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
            _logger.Loging(info, LogLevel.TRACE);
            // Stored before the task starts; QueryJobTask reads the property only when it runs.
            CurrentProxyWorkItem = item;
            try
            {
                // Exceptions inside QueryJobTask are caught there; this catch only sees failures
                // to start the task.
                Task.Factory.StartNew(QueryJobTask);
            }
            catch (Exception e)
            {
                _logger.Loging(e.Message, LogLevel.TRACE);
                _logger.Loging("unhandled exception in proxy queryjob processor", LogLevel.TRACE);
            }
        }

        private void QueryJobTask()
        {
            if (CurrentProxyWorkItem == null)
            {
                return;
            }

            try
            {
                if (CurrentProxyWorkItem.LinkedDevice != null)
                {
                    // The device is marked Available before the query, whatever the result.
                    CurrentProxyWorkItem.LinkedDevice.RadioStatus = DeviceStatus.Available;
                }
                // An offline job for the same serial number takes precedence: unneeded offline
                // jobs are removed and this item is ended without querying the job service.
                if ((this.OfflineJobsManager != null) && this.OfflineJobsManager.HasOfflineJobOfSameSerialNumber(CurrentProxyWorkItem))
                {
                    this.OfflineJobsManager.RemoveUnnecessaryJobs();
                    EndWork(CurrentProxyWorkItem);
                }
                else if (JOBService != null)
                {
                    var jobResult = JOBService.QueryJob(CurrentProxyWorkItem);
                    // An SRO job is ended here and goes no further.
                    if (CurrentProxyWorkItem.JobSummary?.IsSROJob == true)
                    {
                        EndWork(CurrentProxyWorkItem);
                        return;
                    }

                    // Only non-SRO items reach the result routing.
                    WorkItemFlow(CurrentProxyWorkItem, jobResult);
                }
            }
            catch (CustomException<AdaptorLayerExpArg> ex)
            {
                _logger.Loging(ex);
                if (CurrentProxyWorkItem != null)
                {
                    // ServerError is filled in only if it exists; ErrorCode is set either way.
                    if (CurrentProxyWorkItem.ServerError != null)
                    {
                        CurrentProxyWorkItem.ServerError.ServerErrorType = ServerErrorType.DBError;
                        CurrentProxyWorkItem.ServerError.ServerErrorCode = CommonErrorCode.AdaptorLayerException;
                    }

                    CurrentProxyWorkItem.ErrorCode = CommonErrorCode.AdaptorLayerException;
                    ExceptionHandler(CurrentProxyWorkItem);
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(ex);
                if (CurrentProxyWorkItem != null)
                {
                    // Any other exception is recorded as General before the item is ended.
                    CurrentProxyWorkItem.ErrorCode = CommonErrorCode.General;
                    ExceptionHandler(CurrentProxyWorkItem);
                }
            }
        }

        private ProxyWorkObject CurrentProxyWorkItem { get; set; }

        /// <summary>
        /// Ends the item as unsuccessful; a null item is ignored.
        /// </summary>
        private void ExceptionHandler(ProxyWorkObject item)
        {
            if (item != null)
            {
                item.IsSucceed = false;
                this.EndWork(item);
            }
        }

        private void WorkItemFlow(ProxyWorkObject item, JobQueryResult jobResult)
        {
            if (item == null)
            {
                return;
            }

            if ((jobResult == JobQueryResult.NewRadioDetected)) /*NoManage*/
            {
                _logger.Loging("QueryJobProcessor: A new NoManage Radio detected.", LogLevel.TRACE);
                GuiManager?.AddNewGUIItem(item, GuiStatusInfo.GuiState.NoManage);
                // The auto-add result is not used; the item is ended whether or not the device was
                // added.
                PerformAutoAddDevice(item.DevInfo);
                this.EndWork(item);
            }
            else if (jobResult == JobQueryResult.NoJob)
            {
                _logger.Loging("QueryJobProcessor: Push GUI item to 'DeviceService' and Work item to 'EndProcessor'", LogLevel.TRACE);
                GuiManager?.AddNewGUIItem(item, GuiStatusInfo.GuiState.NoJob);
                EndWork(item);
            }
            else if (jobResult == JobQueryResult.HaveJob)
            {
                _logger.Loging("QueryJobProcessor: Have Job, Update Device Status to InProcessoring, " +
                                "push the Work Item to DownloadJobProessor and Update Device Status", LogLevel.TRACE);

                // Locking needs both a JobSummary and a ServerAccessor; without either, isLocked
                // stays false and the item ends as NoJob after the retry step.
                bool isLocked = item.JobSummary != null &&
                    DPJobService?.ServerAccessor != null && DPJobService.ServerAccessor.LockJob(
                        new ExecutorJobBase { JobUuid = item.JobSummary.JobUuid, TimeStamp = item.JobSummary.TimeStamp });

                if (!isLocked)
                {
                    _logger.Loging("cannot lock, wait and retry: " + item.JobUuid, LogLevel.TRACE);
                    // One retry after 3 seconds; if the second lock also fails, the job counts as
                    // held by another DP.
                    System.Threading.Thread.Sleep(3000);
                    if (DPJobService?.ServerAccessor != null && item.JobSummary != null)
                    {
                        isLocked = DPJobService.ServerAccessor.LockJob(
                            new ExecutorJobBase { JobUuid = item.JobSummary.JobUuid, TimeStamp = item.JobSummary.TimeStamp });
                    }
                }

                if (!isLocked)
                {
                    _logger.Loging("QueryJobProcessor: Job was locked by other DP", LogLevel.TRACE);
                    GuiManager?.AddNewGUIItem(item, GuiStatusInfo.GuiState.NoJob);
                    EndWork(item);
                    return;
                }

                // Marked Completed before the confirmation check, so the query step counts as done
                // in both branches.
                item.WorkStatus = WorkStatus.Completed;
                // Confirmation is needed only if configured and at least one GUI client is
                // connected (the rule of DPUtility, also used before the download and the
                // execution). Otherwise the job proceeds as confirmed.
                if (DPUtility.CheckIfNeedUserConfirm(item, base.ServiceFactory, _guiClientManager, GuiManager, _appConfiguration, _logger))
                {
                    _logger.Loging("QueryJobProcessor : Work Item need user confirm, Add into Pending Work Item list, Push the GUI Item to 'AwaitingUserConfirm'", LogLevel.TRACE);
                }
                else
                {
                    _logger.Loging("QueryJobProcessor: Work Item don't need user confirm, Push the GUI Item to 'UserConfirmed'", LogLevel.TRACE);
                    GuiManager?.AddNewGUIItem(item, GuiStatusInfo.GuiState.UserConfirmed);
                    // CurrentProxyWorkItem is the same object as item when this is reached from
                    // QueryJobTask.
                    ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, base.ServiceFactory?.GetWorkItemManager(), this.GuiManager, this._logger);
                }
            }
        }

        /// <summary>
        /// Returns false at once for any connection info whose type is none of BPCLoaner, CPSAcces
        /// and TraditionalPPA. A null devInfo, a null ConnectionInfo, or one of those three types
        /// goes on to the server request. Example: a TraditionalPPA device is sent to the server;
        /// any other known type is not.
        /// </summary>
        private bool PerformAutoAddDevice(DeviceInfo devInfo)
        {
            AutoAddRadioRequest request = new AutoAddRadioRequest(DPExecutorUtility.GetDeviceUniqueID(devInfo));
            if (((devInfo?.ConnectionInfo != null) &&
                (devInfo.ConnectionInfo.ConnectionType != ConnectionType.BPCLoaner)) &&
                (devInfo.ConnectionInfo.ConnectionType != ConnectionType.CPSAcces) &&
                (devInfo.ConnectionInfo.ConnectionType != ConnectionType.TraditionalPPA))//CPS Access case
            {
                return false;
            }
            else
            {
                return ((DPJobService?.ServerAccessor != null) && DPJobService.ServerAccessor.PerformAutoAddDevice(request));
            }
        }
    }
}
