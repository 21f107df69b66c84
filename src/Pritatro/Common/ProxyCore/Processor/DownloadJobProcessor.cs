/*
 * Prepares a proxy work item for execution by downloading the PBA file and packages its tasks
 * need, then hands the item on or ends it. ExecuteWorkItem may stop early for a user confirmation;
 * otherwise it logs the linked device, updates the GUI and calls DownloadJob. DownloadJob stores
 * the item in CurrentProxyWorkItem, which ProcessingTasks, AddFirmwareIfNeed and ExceptionHandler
 * all read, and runs ProcessingTasks inline for offline downloads or on a background task
 * otherwise. ProcessingTasks picks downloads by connection type and task kinds, pushes non-empty
 * items onward, and turns failures into error codes before ending the work.
 */
using Pritatro.Common.Communication;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Common;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.CommonCoreInterface;

using Pritatro.Common.ProxyCore.Service;

namespace Pritatro.Common.ProxyCore.Processor
{
    /// <summary>
    /// This class downloads the files needed by a job work item before it is executed.
    /// </summary>
    public class DownloadJobProcessor : DPProcessor
    {
        /// <summary>
        /// Passed to the user-confirmation check in ExecuteWorkItem.
        /// </summary>
        private readonly GUIClientManager _guiClientManager;
        /// <summary>
        /// Supplies PACsType, which selects the package kind to download and gates the OTAP
        /// firmware step; it is also passed to the confirmation check.
        /// </summary>
        private readonly AppConfiguration _appConfiguration;
        /// <summary>
        /// Used for GUI item lookups and status updates; the same instance is also handed to the
        /// base constructor.
        /// </summary>
        private readonly GUIManager _guiManager;

        /// <summary>
        /// Keeps the GUI client manager, configuration and GUI manager locally; the other
        /// dependencies go only to the base processor.
        /// </summary>
        public DownloadJobProcessor(PackagesDepository packagesDepository, OfflineJobsManager offlineJobsManager,
            GUIManager guiManager, DPWorkItemFactory dpWorkItemFactory,
            GUIClientManager guiClientManager, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger) : base(packagesDepository, offlineJobsManager, guiManager, dpWorkItemFactory, serviceFactory, logger)
        {
            _guiClientManager = guiClientManager;
            _appConfiguration = appConfiguration;
            _guiManager = guiManager;
        }

        /// <summary>
        /// flag for Download To Offline Jobs
        /// </summary>
        public bool IsDownloadToOffline { get; set; }

        #region [WorkProcessing]

        /// <summary>
        /// The workItem is cast to ProxyWorkObject, and its work ID string is parsed as a Guid to
        /// find the matching GUI item.
        /// </summary>
        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            var item = workItem as ProxyWorkObject;
            // Marks the item as new work before any confirmation or download step runs.
            item.LastWorkStatus = WorkStatus.NewWork;
            //Check if need to confirm with user at some specified cases
            var checkReault = _guiManager.GetGUIItem(Guid.Parse(item.WorkID.WorkID));
            // The confirmation check runs only when no GUI item exists yet for this work ID,
            // because && skips CheckIfNeedUserConfirm when the first part is false; e.g. a lookup
            // returning one item gives Count 1, so the check is skipped and downloading proceeds.
            // If the check returns true, nothing is downloaded here.
            if ((checkReault == null || checkReault.Count <= 0) && (DPUtility.CheckIfNeedUserConfirm(item, ServiceFactory, _guiClientManager, _guiManager, _appConfiguration, Logger)))
            {
                return;
            }

            // Device details are logged only when a device is linked; null or empty IDs are
            // written as empty text between the brackets.
            if (null != item.LinkedDevice)
            {
                var device = item.LinkedDevice;
                string message = "@@@@@@@@@@@@@@[DownloadJobProcessor]@@@@@@@@@@@@@@@" + Environment.NewLine +
                                 "DownloadJobProcessor Begin. " + Environment.NewLine +
                                 "Work ID: [ " + item.WorkID.WorkID + " ]" + Environment.NewLine +
                                 "Device ID: [ " + (string.IsNullOrEmpty(device.DeviceID) ? "" : device.DeviceID) + " ]" + Environment.NewLine +
                                 "Device RadioID: [ " + (string.IsNullOrEmpty(device.RadioID) ? "" : device.RadioID) + " ]" + Environment.NewLine +
                                 "Device LogicID: [ " + (string.IsNullOrEmpty(device.LogicID) ? "" : device.LogicID) + " ]" + Environment.NewLine +
                                 "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";
                Logger.Loging(message);
                // Marks the linked radio as being checked while its job files are fetched.
                device.RadioStatus = DeviceStatus.Checking;
            }
            Logger.Loging("Update Gui Item to AwaitingDownloadingFiles");
            // Moves the GUI item on before downloading starts, as the preceding log line records.
            ProxyCommProcessFunctions.UpdateGUIItem(item, GuiManager);
            // Hands the item to DownloadJob, which decides whether the download runs on this
            // thread or in the background.
            DownloadJob(item);
        }

        /// <summary>
        /// process job work item, either directly or on a background task
        /// </summary>
        private void DownloadJob(ProxyWorkObject item)
        {
            // ProcessingTasks takes no parameters, so the item must be stored in this property
            // before it starts.
            CurrentProxyWorkItem = item;
            try
            {
                //For preloaded packages, This case should only be portable offline.
                if (IsDownloadToOffline)
                {
                    // Offline downloads run synchronously, so the files are in place before
                    // ExecuteWorkItem returns; in the else branch the task is started and not
                    // awaited.
                    ProcessingTasks();
                }
                else
                {
                    //HTTP Based
                    Task.Factory.StartNew(ProcessingTasks);
                }
            }
            catch (Exception exp)
            {
                // Only failures raised while starting the work reach this handler; ProcessingTasks
                // catches and records its own exceptions.
                Logger.Loging(exp.Message);
                Logger.Loging("Unhandled exception in proxy download job processor");
            }
        }

        private void ProcessingTasks()
        {
            try
            {
                Logger.Loging("Update GUI Item to DownloadingFiles.");
                // Sets the GUI item to DownloadingFiles for the item's connection type before any
                // file is fetched.
                _guiManager.UpdateGUIItemsStatus(Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID), GuiStatusInfo.GuiState.DownloadingFiles, CurrentProxyWorkItem.ConnectionType, 0);
                // Directly connected devices, and every offline download whatever its connection
                // type, share one branch that downloads at most one PBA and one package set.
                if (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.Both_USB_BT ||
                    CurrentProxyWorkItem.ConnectionType == ConnectionMethod.USB ||
                    CurrentProxyWorkItem.ConnectionType == ConnectionMethod.WiFi ||
                    CurrentProxyWorkItem.ConnectionType == ConnectionMethod.BT ||
                    CurrentProxyWorkItem.ConnectionType == ConnectionMethod.WirelessPointToPoint ||
                    IsDownloadToOffline)
                {
                    // Find returns the first task of each kind, or null when the list has none.
                    var tkWr = CurrentProxyWorkItem.Task.TasksList.Find(t => t.TaskOpType == TaskOpType.WriteData);
                    var tkFw = CurrentProxyWorkItem.Task.TasksList.Find(t => t.TaskOpType == TaskOpType.FirmwareUpgrade);
                    var tkRead = CurrentProxyWorkItem.Task.TasksList.Find(t => t.TaskOpType == TaskOpType.ReadData);

                    // Write or firmware tasks take priority and the read package is fetched only
                    // when neither exists; e.g. tasks [ReadData, FirmwareUpgrade] give a non-null
                    // tkFw, so the PBA and packages are downloaded with the WriteData op and no
                    // read package is fetched.
                    if (tkWr != null || tkFw != null)
                    {
                        //1. download relevant pass through package;
                        Logger.Loging("DownloadJobProcessor: Wired Write Task,download and add Last PBA");
                        var pbaFile = DPJobService.DownloadLastPBA(CurrentProxyWorkItem, TaskOpType.WriteData); //Download the latest PBA;
                        if (null != pbaFile)
                        {
                            // The PBA info is attached before DownloadPackages is called for the
                            // same item.
                            CurrentProxyWorkItem.AddPBAInfo(pbaFile);
                            //2. download relevant firmware if need;
                            Logger.Loging("DownloadJobProcessor: Wired Firmware Upgrade Task,download and add Last Firmware");
                            DPJobService.DownloadPackages(_appConfiguration.PACsType, TaskOpType.WriteData, CurrentProxyWorkItem);
                        }
                        else
                        {
                            // The exact message text matters: the general catch below looks for it
                            // to set the no-PBA error code.
                            throw new NullReferenceException("No PBA Data in RM Server for Write Job.");
                        }
                    }
                    else if (tkRead != null)
                    {
                        //download last read package;
                        DPJobService.DownloadPackages(_appConfiguration.PACsType, TaskOpType.ReadData, CurrentProxyWorkItem);
                    }
                }
                else if (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.OTAP)
                {
                    //Task for data
                    foreach (var tk in CurrentProxyWorkItem.Task.TasksList)
                    {
                        // OTAP handles each task in turn; a read task replaces the PBA only when
                        // the job summary holds a valid PBA UUID, and with an invalid UUID the PBA
                        // info is left as it is.
                        if (tk.TaskOpType == TaskOpType.ReadData)
                        {
                            if (DPExecutorUtility.IsValidUuid(CurrentProxyWorkItem.JobSummary.PbaFileUuid))
                            {
                                var pbaFile = DPJobService.DownloadLastPBA(CurrentProxyWorkItem, tk.TaskOpType); //Download the latest PBA;
                                if (null != pbaFile)
                                {
                                    Logger.Loging("DownloadJobProcessor: OTAP Read Task,download and add Ref PBA");
                                    CurrentProxyWorkItem.AddPBAInfo(pbaFile);
                                }
                                else
                                {
                                    Logger.Loging("DownloadJobProcessor: OTAP Read Task,Remove PBA info");
                                    // A valid UUID whose download returns nothing clears any PBA
                                    // info already on the item.
                                    CurrentProxyWorkItem.RemovePBAInfo();
                                }
                            }
                        }
                        else if (tk.TaskOpType == TaskOpType.WriteData || tk.TaskOpType == TaskOpType.FirmwareUpgrade)
                        {
                            //1. download relevant pass through package;
                            Logger.Loging("DownloadJobProcessor: OTAP Write Task,Downloading Last PBA");
                            // Write and firmware tasks each download the latest PBA with their own
                            // op type, and a missing PBA fails the whole item.
                            var pbaFile = DPJobService.DownloadLastPBA(CurrentProxyWorkItem, tk.TaskOpType); //Download the latest PBA;
                            if (null != pbaFile)
                            {
                                CurrentProxyWorkItem.AddPBAInfo(pbaFile);
                                // Firmware images are added only for firmware upgrade tasks when
                                // the configured PACsType is Firmware; other write tasks stop
                                // after the PBA.
                                if (tk.TaskOpType == TaskOpType.FirmwareUpgrade && _appConfiguration.PACsType == PACType.Firmware)
                                {
                                    //2. download relevant firmware if need;
                                    Logger.Loging("DownloadJobProcessor: OTAP Firmware Upgrade Task,download and add Last Firmware");

                                    // Must run after AddPBAInfo, since AddFirmwareIfNeed reads and
                                    // rewrites the file at PbaFileInfo.
                                    AddFirmwareIfNeed();
                                    DPJobService.DownloadPackages(_appConfiguration.PACsType, TaskOpType.FirmwareUpgrade, CurrentProxyWorkItem);
                                }
                            }
                            else
                            {
                                throw new NullReferenceException("No PBA Data in RM Server for Write Job.");
                            }
                        }
                    }
                }
                else if (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.Provisioning)
                {
                    Logger.Loging("DownloadJobProcessor: Provisioning write Task,download and add Last PBA");
                    // Provisioning looks only at WriteData tasks; read and firmware tasks in the
                    // list trigger no download here.
                    foreach (var tk in CurrentProxyWorkItem.Task.TasksList)
                    {
                        if (tk.TaskOpType == TaskOpType.WriteData)
                        {
                            //1. download relevant pass through package;
                            Logger.Loging("DownloadJobProcessor: Provisioning Write Task,Downloading Last PBA");
                            var pbaFile = DPJobService.DownloadLastPBA(CurrentProxyWorkItem, tk.TaskOpType); //Download the latest PBA;
                            if (null != pbaFile)
                            {
                                CurrentProxyWorkItem.AddPBAInfo(pbaFile);
                                DPJobService.DownloadPackages(_appConfiguration.PACsType, TaskOpType.WriteData, CurrentProxyWorkItem);

                            }
                            else
                            {
                                throw new NullReferenceException("No PBA Data in RM Server for Write Job.");
                            }
                        }
                    }
                }
                //Common part
                if (CurrentProxyWorkItem.Task.TasksList.Count == 0)
                {
                    Logger.Loging("DownloadJobProcessor: Push the Work Item to 'EndProcessor' while there is no task");
                    // An empty task list ends the work at once instead of pushing it on for
                    // execution; other connection types reach here without downloading anything.
                    EndWork(CurrentProxyWorkItem);
                }
                else
                {
                    Logger.Loging("DownloadJobProcessor: Push the Work Item to 'ExecutionJobProcessor'");
                    // The item is marked in progress, but it is pushed to the work item manager
                    // only for non-offline downloads.
                    CurrentProxyWorkItem.WorkStatus = WorkStatus.InProgress;
                    if (!IsDownloadToOffline)
                    {
                        IServiceFactory serviceFactory = ServiceFactory;
                        ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, serviceFactory.GetWorkItemManager(),
                            GuiManager, Logger);
                    }
                }
                //Update GUI Item Status;
                Logger.Loging("Update GUI Item to finished downloading Files.");
                if (!CurrentProxyWorkItem.IsOfflineJob)
                {
                    // Offline jobs do not get the FinishedDownloadingFiles status update.
                    _guiManager.UpdateGUIItemsStatus(Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID), GuiStatusInfo.GuiState.FinishedDownloadingFiles, CurrentProxyWorkItem.ConnectionType, 0);
                }
                if (null != CurrentProxyWorkItem.JobSummary && null != CurrentProxyWorkItem.LinkedDevice)
                {
                    // For USB devices the RadioID value is labelled as the USB port; otherwise it
                    // is labelled as the radio ID.
                    var message = "A job downloaded. " + Environment.NewLine +
                                 "Job Name: [" + (string.IsNullOrEmpty(CurrentProxyWorkItem.JobSummary.JobName) ? "" : CurrentProxyWorkItem.JobSummary.JobName) + "]" + Environment.NewLine +
                                 (CurrentProxyWorkItem.LinkedDevice.ConnectionType == ConnectionMethod.USB ? "USB Port: [" : "Device Radio ID: [") + (string.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.RadioID) ? "" : CurrentProxyWorkItem.LinkedDevice.RadioID) + "]" + Environment.NewLine +
                                 "Device ID: [" + (string.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.DeviceID) ? "" : CurrentProxyWorkItem.LinkedDevice.DeviceID) + "]";
                    Logger.Loging(message, LogLevel.Info);
                }
            }
            catch (CustomException<AdaptorLayerExpArg> ex)
            {
                // Adaptor layer failures are recorded as a server connection error, with
                // CPDPDataFetchError set on both the server error and the item.
                Logger.Loging(ex);
                CurrentProxyWorkItem.ServerError.ServerErrorType = ServerErrorType.ConnectionError;
                CurrentProxyWorkItem.ServerError.ServerErrorCode = CommonErrorCode.CPDPDataFetchError;
                CurrentProxyWorkItem.ErrorCode = CommonErrorCode.CPDPDataFetchError;
                ExceptionHandler();
            }
            catch (Exception ex)
            {
                Logger.Loging(ex);
                // The NullReferenceException thrown for a missing PBA lands in this general
                // handler and is recognised by its message text; any other exception maps to the
                // unhandled sub-function code.
                if (ex.Message.Contains("No PBA Data in RM Server for Write Job."))
                {
                    CurrentProxyWorkItem.ErrorCode = CommonErrorCode.CPDPNoPBADataInRmServerForWriteJob;
                }
                else
                {
                   CurrentProxyWorkItem.ErrorCode = CommonErrorCode.UnhandledExceptionInCPDPSubFunction;
                }
                ExceptionHandler();
            }
        }

        /// <summary>
        /// Loads the PBA from disk, maps each distinct memory image path that is not a firmware
        /// reference to the Guid that ReplaceCVNWithOMAP returns for it, and saves the file only
        /// when at least one mapping was made. E.g. images [ref R, B, B] give one entry for B. A
        /// path that is not a Guid makes Guid.Parse throw, and ProcessingTasks records that as an
        /// unhandled sub-function error.
        /// </summary>
        private void AddFirmwareIfNeed()
        {
            PbaObject pba = PbaObject.DeserializeFrom(CurrentProxyWorkItem.PbaFileInfo.FullName);
            Dictionary<string, string> firmwares = new Dictionary<string, string>();
            foreach (var item in pba.UpdateData.MemoryImages)
            {
                if (!firmwares.ContainsKey(item.FilePath) && item.FileType != RadioImage.UpdateFileType.FIRMWARE_REFERENCE)
                {
                    firmwares[item.FilePath] = (DPJobService.ReplaceCVNWithOMAP(Guid.Parse(item.FilePath))).ToString();
                }
            }
            if (firmwares.Count != 0)
            {
                pba.AddBBFFilesPath(firmwares);
                pba.Serialize(CurrentProxyWorkItem.PbaFileInfo.FullName);
            }
        }

        private void ReplaceFirmwareIfNeed()
        {
            PbaObject pba = PbaObject.DeserializeFrom(CurrentProxyWorkItem.PbaFileInfo.FullName);
            Dictionary<string, string> firmwares = new Dictionary<string, string>();
            foreach (var item in pba.UpdateData.MemoryImages)
            {
                if (!firmwares.ContainsKey(item.FilePath) && item.FileType != RadioImage.UpdateFileType.FIRMWARE_REFERENCE)
                {
                    firmwares[item.FilePath] = (DPJobService.ReplaceCVNWithOMAP(Guid.Parse(item.FilePath))).ToString();
                }
            }
            if (firmwares.Count != 0)
            {
                pba.ReplaceFilesPathWithMemoryImages(firmwares);
                pba.Serialize(CurrentProxyWorkItem.PbaFileInfo.FullName);
            }
        }

        /// <summary>
        /// Marks the item as failed and ends it through the same EndWork path used for empty task
        /// lists.
        /// </summary>
        private void ExceptionHandler()
        {
            CurrentProxyWorkItem.IsSucceed = false;
            EndWork(CurrentProxyWorkItem);
        }

        /// <summary>
        /// Holds the item most recently passed to DownloadJob; every later step of the download
        /// reads it from here.
        /// </summary>
        private ProxyWorkObject CurrentProxyWorkItem { get; set; }
        #endregion [WorkProcessing]
    }
}
