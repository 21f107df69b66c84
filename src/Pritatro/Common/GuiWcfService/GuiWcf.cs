/*
 * WCF service for the GUI that adds device-programmer operations to the session and server-ping
 * operations inherited from JPGUIOperation. Most methods forward to injected collaborators: the
 * GUI manager and work-item manager for starting jobs, the offline jobs manager for listing,
 * downloading, cancelling and clearing offline jobs, and the device service for scanning devices.
 * Server-connection queries consult AppConfiguration first, so a PSG host in offline mode reports
 * no connection without contacting the server.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.UIController;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.ProxyCore;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.GuiWcfService
{
    /// <summary>
    /// PerCall with Multiple concurrency means a new instance per request and calls running in
    /// parallel, so nothing kept on this instance survives between calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class GuiWcf : JPGUIOperation, IGuiWcfContract
    {
        readonly GUIManager _guiManager;

        readonly IExecutorJobService _executorJobServerAccessor;
        readonly IDPWorkItemManager _dpWorkItemManager;
        readonly OfflineJobsManager _offlineJobsManager;
        readonly IDeviceService _dpDeviceService;
        readonly AppConfiguration _appConfiguration;

        /// <summary>
        /// Autofac resolves these parameters from the per-request scope; the concrete
        /// DPWorkItemManager and DPDeviceService are stored through their interfaces.
        /// </summary>
        public GuiWcf(IExecutorJobService executorJobServerAccessor, IConfigServerAccessor configServerAccessor, OfflineJobsManager offlineJobsManager,
            DPWorkItemManager dpWorkItemManager, GUIManager guiManager, DPDeviceService dpDeviceService, GUIClientManager guiClientManager, AppConfiguration appConfiguration, CommonLog.ICommonLog logger)
            : base(configServerAccessor, guiClientManager, logger)
        {
            _executorJobServerAccessor = executorJobServerAccessor;
            _offlineJobsManager = offlineJobsManager;
            _guiManager = guiManager;
            _dpWorkItemManager = dpWorkItemManager;
            _dpDeviceService = dpDeviceService;
            _appConfiguration = appConfiguration;
        }

        public PACType QueryPACType()
        {
            return _appConfiguration.PACsType;
        }

        public void ExectueJob(Guid workId)
        {
            // The GUI item is marked Executing over the JP connection method before the work item
            // is confirmed.
            _guiManager.UpdateGUIItemsStatus(workId, GuiStatusInfo.GuiState.Executing, ConnectionMethod.JP, 0);
            _dpWorkItemManager.ConfirmWorkItem(new WorkGUID(workId));
        }

        public void CancelJob(Guid workId)
        {
            //Do nothing
        }

        public List<OfflineJobInfoSummary> CancelOfflineJobs(List<OfflineJobInfoSummary> jobsToBeCanceled)
        {
            return _offlineJobsManager.CancelOfflineJobs(jobsToBeCanceled);
        }

        public bool GetRMServerStatus()
        {
            // A PSG host in offline mode answers false at once; otherwise the executor job service
            // is asked whether the server is reachable.
            if (_appConfiguration.ServerHostType == ServerHostType.PSG
                && _appConfiguration.OfflineMode)
            {
                return false;
            }

            return _executorJobServerAccessor.CheckServerAvailable();
        }

        public bool AskDpIfConnectedToServer()
        {
            if (_appConfiguration.ServerHostType == ServerHostType.PSG
                && _appConfiguration.OfflineMode)
            {
                // The server-connection monitor event is signalled even though the answer is
                // false, as below whenever no connection is recorded.
                Globals.ServerConnectionMonitorEvent.Set();

                return false;
            }

            // The answer comes from the connection flag kept in Globals; when it is not true, the
            // monitor event is set before returning false.
            var isConnectedToServer = Globals.bRMServerConnected == true;

            if (!isConnectedToServer)
                Globals.ServerConnectionMonitorEvent.Set();

            return isConnectedToServer;
        }

        public bool AskDpIfWorkingOnWiredMode()
        {
            // Whether the configured connection methods support offline programming is decided by
            // ExecutorUtility.
            return ExecutorUtility.CheckForSupportingOfflineProgramming(_appConfiguration.ConnectionMethods);
        }

        public void ConfirmationSettingChanged(bool needConfirm, Guid clientId)
        {
            //Not pending more job in UI, continue pending job generated while user confirmation
            if (!needConfirm)
            {
                // When confirmation is switched off, the pending works are resumed before the new
                // setting is stored.
                _dpWorkItemManager.ResumePendingWorks();
            }
            _appConfiguration.NeedUserConfirmExecuteJob = needConfirm;
        }

        public bool AtLeastOneJobIsRunning()
        {
            bool runningJobFound = false;

            // The loop stops at the first GUI item whose display state maps to Running; an empty
            // item list yields false.
            List<GuiStatusInfo> guis = _guiManager.QueryGUIItems();
            foreach (var guiItem in guis)
            {
                var display = GuiStatusInfo.GetDisplayState(guiItem.GuiCurrentState);
                if (display == GuiStatusInfo.GUIDisplayState.Running)
                {
                    runningJobFound = true;
                    break;
                }
            }

            return runningJobFound;
        }

        public bool JobIsRunning(string jobUuid)
        {
            return _offlineJobsManager.JobIsRunning(jobUuid);
        }



        /// <summary>
        /// Running jobs are left alone and returned as skipped; every other job is stopped and its
        /// files cleared, and a failure on one job is only logged, so the rest still run. Failed
        /// jobs are not in the result: for A running, B clearing and C throwing, the result is [A].
        /// </summary>
        public List<OfflineJobInfoSummary> StopJobsAndClearFiles_WhileImportExport(List<OfflineJobInfoSummary> jobsToClearFiles)
        {
            List<OfflineJobInfoSummary> skippedList = new List<OfflineJobInfoSummary>();
            foreach (var job in jobsToClearFiles)
            {
                if (JobIsRunning(job.JobUuid))
                {

                    skippedList.Add(job);
                }
                else
                {
                    try
                    {
                        _offlineJobsManager.StopJobAndClearFiles(job.JobUuid, ClientEventType.ImportExport);
                    }
                    catch (Exception e)
                    {
                        _logger.Loging($"[OfflineJob] Failed to StopJobsAndClearFiles_WhileImportExport. {e.Message}",
                            CommonLog.LogLevel.LOG_LEVEL_ERROR);
                    }
                }
            }

            return skippedList;           
        }

        public List<OfflineJobInfoSummary> ListJobsForOfflineProgramming_FromLocal()
        {
            return _offlineJobsManager.ListLocalJobs();
        }

        public List<OfflineJobInfoSummary> ListJobsForOfflineProgramming_FromRMServer()
        {
            // Uses the offline jobs manager's server listing, which also checks the server
            // connection.
            return _offlineJobsManager.ListJobsForOfflineProgramming_FromServer_CheckServerConnectionTimely();
        }

        public List<OfflineJobInfoSummary> FindAllDuplicatedItems(OfflineJobInfoSummary currentJob)
        {
            return _offlineJobsManager.FindAllDuplicatedItems(currentJob);
        }

        public bool IsOfflineJobStoredLocally(string uuid)
        {
            return _offlineJobsManager.IsOfflineJob(uuid);
        }

        public bool hasPendingOfflineJob()
        {
            return _offlineJobsManager.HasDownloadedOfflineJob();
        }

        public List<OfflineJobInfoSummary> DownloadOfflineJob(List<OfflineJobInfoSummary> selectedItems)
        {
            return _offlineJobsManager.DownloadOfflineJob(selectedItems);
        }

        /// <summary>
        /// Each time GUI invokes this to refresh the device status
        /// </summary>
        public List<DeviceInfo> ScanConnectedDevices(ConnectionType connectionType)
        {
            return _dpDeviceService.ListConnectedDevices(connectionType);
        }
    }
}
