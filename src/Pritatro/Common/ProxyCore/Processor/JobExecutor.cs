/*
 * Runs one proxy job against a device. Run fetches device info, switches a V-Serial radio to its
 * primary codeplug and a BP-mode device to AP mode when needed, then opens an operation service
 * and dispatches each task of the work object to a handler. Derived executors supply device lookup
 * and the write, upgrade and reset-password steps, and fill two tables keyed by task type:
 * operation parameters chosen by the major task type, and handlers chosen per task. Before any
 * task runs, ValidateDevice reads extended info, marks the job running and checks serial, model,
 * codeplug and sync state. Any failure inside the operation block rolls the device back and
 * rethrows, and the job is marked successful only when every task returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.ProxyCore.Processor.JobExecutionProcessor;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.ProxyCore.Processor
{
    public abstract class JobExecutor : IJobExecutor
    {
        #region class members

        /// <summary>
        /// Created fresh inside Run for each execution and set back to null by EndExecution, so
        /// helpers that use it work only while Run is inside its operation service block.
        /// </summary>
        protected DeviceAccessor _deviceAccessor;
        /// <summary>
        /// Stays null when the constructor receives a work object that is not a ProxyWorkObject.
        /// </summary>
        protected ProxyWorkObject _proxyWorkObj;
        /// <summary>
        /// Retry count, fixed at 3 by the constructor and passed both to the operation service and
        /// to the DeviceAccessor.
        /// </summary>
        protected int _tryTimes;
        protected IDPJobService _dpJobService;
        protected IDeviceService _dpDevService;
        private readonly OfflineJobsManager _offlineJobsManager;

        // Declaration of 2 global tables
        protected Dictionary<TaskOpType, DeviceOperationParameters> TaskOP_RadioOP_Map_Table =
            new Dictionary<TaskOpType, DeviceOperationParameters>();

        /// <summary>
        /// Both tables start empty and gain entries only through AddOperationParameters and
        /// AddTaskHandler, which reject a task type already present. Run looks up the major task
        /// type in the parameter table, and ExecuteTask looks up each task's type in this one.
        /// </summary>
        protected Dictionary<TaskOpType, TaskHandler> TaskHandlerTable =
            new Dictionary<TaskOpType, TaskHandler>();

        protected readonly GUIManager GuiManager;
        protected readonly ICommonLog _logger;
        /// <summary>
        /// Sixty seconds, the limit WaitForRebootTask is given after a codeplug switch.
        /// </summary>
        private const int SwitchToPrimaryTaskTimeoutMS = 1000 * 60;

        /// <summary>
        /// Connection method passed to the device service when GetDeviceInfoFromCCC polls for a
        /// device.
        /// </summary>
        public abstract ConnectionMethod DPConnectionMethod { get; }
        #endregion

        #region Constructor

        protected JobExecutor(IDPJobService jobService, IDeviceService devService, IWorkObject workObj, OfflineJobsManager offlineJobsManager, GUIManager guiManager, ICommonLog logger)
        {
            _proxyWorkObj = workObj as ProxyWorkObject;
            _dpJobService = jobService;
            _dpDevService = devService;

            _tryTimes = 3;
            _offlineJobsManager = offlineJobsManager;
            GuiManager = guiManager;
            _logger = logger;
        }

        #endregion

        #region Interface properties

        public IWorkObject WorkObject => _proxyWorkObj;

        #endregion

        #region Functional methods

        /// <summary>
        /// Returns null for a task type with no registered parameters, and Run turns that null into
        /// an "Unsupported task type!" exception.
        /// </summary>
        private DeviceOperationParameters GetOperationParametersByTask(TaskOpType type)
        {
            if (TaskOP_RadioOP_Map_Table.Keys.Contains(type))
            {
                return TaskOP_RadioOP_Map_Table[type];
            }

            return null;
        }

        /// <summary>
        /// Returns null for an unregistered type; ExecuteTask then logs an error and skips the task
        /// instead of failing.
        /// </summary>
        private TaskHandler GetTaskHandlerByTask(TaskOpType type)
        {
            if (TaskHandlerTable.Keys.Contains(type))
            {
                return TaskHandlerTable[type];
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Called by Run once at the start and again after a BP-to-AP change; the result feeds the
        /// trace lines and the operation service.
        /// </summary>
        protected abstract DeviceInfo GetDeviceInfo(ProxyWorkObject workObj);
        /// <summary>
        /// Implemented by derived classes; nothing in this class calls these three directly, so
        /// they run only through handlers a derived class registers in TaskHandlerTable.
        /// </summary>
        protected abstract void DoUpgradeTask(ProxyWorkObject workObj, IDeviceOperationService opService, ProxyWorkObject.TaskContent task);
        protected abstract void DoWriteTask(ProxyWorkObject workObj, IDeviceOperationService opService, ProxyWorkObject.TaskContent task);
        protected abstract void DoResetPasswordTask(ProxyWorkObject workObj, IDeviceOperationService opService, ProxyWorkObject.TaskContent task);


        /// <summary>
        /// ValidateBasicInfo
        /// </summary>
        protected virtual void ValidateBasicInfo(ProxyWorkObject workObj)
        {
            var messageInfomation = string.Empty;

            // Compares the job's serial number with the unicode serial number the device service
            // derives from DevInfo, ordinally and case-sensitively.
            if (!string.Equals(workObj.JobSummary.SerialNumber, _dpDevService.GetUnicodeSerialNumber(workObj.DevInfo), StringComparison.Ordinal))
            {
                messageInfomation = string.Format(CultureInfo.InvariantCulture, "Serial number mismatch error. Serial number on job is: {0}; Serial number on device is: {1}", workObj.JobSummary.SerialNumber, workObj.DevInfo.SerialNumber);

                _logger.Loging(messageInfomation, LogLevel.Error);
                throw new CommonException(CommonErrorCode.ErrorConfirmation_DiffSN, messageInfomation);
            }

            // BNP does not support retrieve model information.
            if (!string.IsNullOrEmpty(workObj.JobSummary.ModelNumber) && string.Compare(workObj.JobSummary.ModelNumber, workObj.DevInfo.ModelNumber, StringComparison.Ordinal) != 0)
            {
                // Reached only when the job carries a model number that differs ordinally from the
                // device's; a job with a null or empty model number never fails this check.
                messageInfomation = string.Format(CultureInfo.InvariantCulture, "Model number mismatch error. Model number on job is: {0}; Model number on device is: {1}", workObj.JobSummary.ModelNumber, workObj.DevInfo.ModelNumber);

                _logger.Loging(messageInfomation, LogLevel.Error);
                throw new CommonException(CommonErrorCode.ErrorConfirmation_DiffModel, messageInfomation);
            }
        }

        protected virtual void ValidateExtendedInfo(ProxyWorkObject workObj)
        {
            // Only AmpDeviceInfo devices are checked; any other device info passes.
            if (!(workObj.DevInfo is AmpDeviceInfo info)) return;

            // Rejects V-Serial HP_Write, BP_Write or BP_Upgrade jobs when the device reports an
            // active codeplug other than 0, while a null active codeplug number passes. These are
            // the same conditions under which Run first calls SwitchToPrimaryCodeplugIfNeeded.
            if (
                // Job over the V-Serial interface must be performed on the primary codeplug only.
                (workObj.ConnectionType == ConnectionMethod.V_Serial)
                && ((workObj.JobSummary.JobType == JobType.HP_Write)
                    || (workObj.JobSummary.JobType == JobType.BP_Write)
                    || (workObj.JobSummary.JobType == JobType.BP_Upgrade))
                && ((info.ActiveCodeplugNumber != null)
                    && (info.ActiveCodeplugNumber != 0)))
            {
                var message =
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "Active codeplug is not primary!");

                _logger.Loging(message, LogLevel.Error);
                throw new CommonException(CommonErrorCode.ActiveCodeplugNotPrimary, message);
            }
        }

        /// <summary>
        /// Offline jobs, as judged by the offline jobs manager, are updated locally; all others go
        /// through the job service.
        /// </summary>
        protected void UpdateJobStatusToRunning(ProxyWorkObject item)
        {
            if (_offlineJobsManager.IsOfflineJob(item))
            {
                _offlineJobsManager.UpdateJobStatusToRunning_Local(item);
            }
            else
            {
                _dpJobService.UpdateJobStatusToRunning(item);
            }
        }

        /// <summary>
        /// The checks run in a fixed order (serial and model, then active codeplug, then sync
        /// state), and the first failing one throws.
        /// </summary>
        protected void Validate(ProxyWorkObject workObj)
        {
            ValidateBasicInfo(workObj);
            ValidateExtendedInfo(workObj);
            ValidateIsRadioInSync(workObj);
        }

        private static void ValidateIsRadioInSync(ProxyWorkObject workObj)
        {
            // Only BP_Upgrade and BP_Write jobs on an AmpDeviceInfo device are checked; everything
            // else returns without throwing.
            if (workObj.JobSummary.JobType == JobType.BP_Upgrade || workObj.JobSummary.JobType == JobType.BP_Write)
            {
                if (!(workObj.DevInfo is AmpDeviceInfo ampDevInfo))
                {
                    return;
                }

                // Passes when either side has nothing to compare (no UUID on the job or Guid.Empty
                // on the device); otherwise the two UUIDs must match.
                bool isLastSetJobSuccess = (!workObj.JobSummary.LastSetJobUUId.HasValue || ampDevInfo.LastSetJobUuid == Guid.Empty)
                                            || workObj.JobSummary.LastSetJobUUId == ampDevInfo.LastSetJobUuid;
                // Software versions are always compared for these jobs, while the BP firmware
                // version is skipped when the job leaves it empty. Any mismatch is reported as
                // PreviousCopyJobFailed.
                bool isSwSynced = FirmwareVersionsAreEqual(workObj.JobSummary.SoftwareVersion, ampDevInfo.SoftwareVersion);
                bool isFwSynced = string.IsNullOrEmpty(workObj.JobSummary.BpFirmwareVersion) || FirmwareVersionsAreEqual(workObj.JobSummary.BpFirmwareVersion, ampDevInfo.BpFirmwareVersion);
                if (!isLastSetJobSuccess || !isSwSynced || !isFwSynced)
                {
                    throw new CommonException(CommonErrorCode.PreviousCopyJobFailed);
                }
            }
        }

        /// <summary>
        /// Compares the first characters exactly and parses the rest of each string as
        /// System.Version. Both strings must be non-empty with a parseable remainder, or indexing
        /// or Version.Parse throws. Example: "X1.2" against "X1.2" is true, but "X1.2" against
        /// "X1.2.0" is false, because Version keeps a missing build part as -1, which differs from
        /// 0.
        /// </summary>
        private static bool FirmwareVersionsAreEqual(string a, string b)
        {
            var prefixMatch = a[0] == b[0];
            var suffixMatch = Version.Parse(a.Substring(1)) == Version.Parse(b.Substring(1));
            return prefixMatch && suffixMatch;
        }
        #region Interface methods

        /// <summary>
        /// The codeplug switch and the BP-to-AP change happen before parameters are chosen and the
        /// operation service is opened, so the service opens against the refreshed device info.
        /// </summary>
        public void Run(IOperationEventHandler progress)
        {
            var workObj = _proxyWorkObj;
            var devInfo = this.GetDeviceInfo(workObj);

            Trace.TraceInformation(
                $"[{devInfo.ConnectionInfo.ConnectionType}][{devInfo.Family}][{devInfo.SerialNumber}][{devInfo.ModelNumber}][{workObj.JobSummary.JobType}][{devInfo.SoftwareVersion}][{devInfo.CodeplugVersion}] Start executing job for the device.");

            SwitchToPrimaryCodeplugIfNeeded(workObj);

            // A device found in BP mode is switched to AP mode and its info fetched again, except
            // for BP_FirmwareUpgrade jobs, which stay in BP mode.
            if (devInfo is AmpDeviceInfo ampDevInfo &&
                ampDevInfo.ProcessorType == ProcessorType.BP
                && workObj.JobSummary.JobType != JobType.BP_FirmwareUpgrade)
            {
                Trace.TraceInformation(
                    $"[{ampDevInfo.ConnectionInfo.ConnectionType}][{ampDevInfo.Family}][{ampDevInfo.SerialNumber}][{ampDevInfo.ModelNumber}][{workObj.JobSummary.JobType}][{ampDevInfo.SoftwareVersion}][{ampDevInfo.CodeplugVersion}] Provided device is in BP mode.");
                _dpDevService.ChangeFromBpToAp(ampDevInfo); // - change from bp to ap

                devInfo = this.GetDeviceInfo(workObj);      // - retrieve device info
                var d = devInfo as AmpDeviceInfo;

                Trace.TraceInformation(
                    $"[{devInfo.ConnectionInfo.ConnectionType}][{devInfo.Family}][{devInfo.SerialNumber}][{devInfo.ModelNumber}][{workObj.JobSummary.JobType}][{devInfo.SoftwareVersion}][{devInfo.CodeplugVersion}] is detected in {d?.ProcessorType} mode");
            }

            // Parameters are chosen once by the work object's major task type, while handlers are
            // chosen per task in ExecuteTask.
            var deviceOperationParameters = this.GetOperationParametersByTask(workObj.MajorTaskType);

            if (deviceOperationParameters == null)
            {
                throw new Exception("Unsupported task type!");
            }

            // Deserializing the PBA here must come before GetSessionParameter, which reads the
            // PBA's codeplug data to pick the previous session id.
            if (workObj.PbaFileInfo != null)
            {
                workObj.Pba = Communication.Pba.PbaObject.DeserializeFrom(workObj.PbaFileInfo.FullName);
            }

            SessionParameter sessionParameter = GetSessionParameter(workObj);

            ExecutingBeforeOpenSession();

            // The operation service is disposed on leaving this block, after EndExecution has run.
            using (IDeviceOperationService iOpService = _dpDevService.CreateOperationService(
                    devInfo,
                    progress,
                    deviceOperationParameters.OpType,
                    _tryTimes,
                    sessionParameter,
                    deviceOperationParameters.PendingDeploy))
            {
                try
                {
                    _deviceAccessor = new DeviceAccessor(workObj, iOpService, _tryTimes, GuiManager, _logger);

                    // Validation runs inside the try, so a validation failure also triggers
                    // RollbackDeviceChange.
                    ValidateDevice();
                    foreach (var task in workObj.Task.TasksList)
                    {
                        ExecuteTask(task, workObj, devInfo, iOpService);

                        // post execution task marking
                        if (workObj?.DevInfo?.Family != ProductFamily.BPF)
                        {
                            // Each task is marked completed as soon as it returns, so a later
                            // failure leaves earlier tasks recorded as done. A task with no
                            // handler is still marked, and tasks on BPF family devices are never
                            // marked.
                            this.MarkTaskAsCompleted(task, devInfo.ConnectionInfo.SessionID);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including JobCanceled from ExecuteTask, rolls back the device
                    // change before the original exception is rethrown.
                    iOpService.RollbackDeviceChange();
                    _logger.Loging("Task execution failed: " + e.Message, LogLevel.Information);
                    throw;
                }
                finally
                {
                    EndExecution();
                }

                // Reached only when validation and all tasks finish without throwing.
                workObj.WorkStatus = WorkStatus.Success;
            }
        }

        // Switch to Primary Codeplug if needed
        public void SwitchToPrimaryCodeplugIfNeeded(ProxyWorkObject workObj)
        {
            var jobType = workObj.JobSummary.JobType;

            // Only V-Serial connections running HP_Write, BP_Write or BP_Upgrade jobs are
            // switched; all others return at once.
            if (workObj.ConnectionType != ConnectionMethod.V_Serial || (jobType != JobType.HP_Write && jobType != JobType.BP_Write && jobType != JobType.BP_Upgrade))
                return;

            try
            {
                // False means no switch was done, so there is no reboot to wait for.
                if (!_dpDevService.SwitchToPrimaryCodeplugIfNeeded(workObj.DevInfo))
                {
                    // radio didn't connect to secondary codeplug
                    return;
                }

                // After a switch, waits up to 60 seconds for the device to come back before
                // checking that codeplug index 0 is active.
                WaitForRebootTask(workObj, SwitchToPrimaryTaskTimeoutMS);

                if (!_dpDevService.ValidateCodeplugIndex(workObj.DevInfo, 0))
                {
                    // radio is still connected to secondary codeplug
                    throw new CommonException(CommonErrorCode.ErrorSwitchToPrimaryFailed);
                }
            }
            catch (Exception e)
            {
                if (e is CommonException ce)
                {
                    e = ce;
                }

                // Run calls this before opening the operation service, so a failure here reaches
                // Run's caller without any rollback.
                _logger.Loging("Switching to Primary Codeplug failed: " + e.Message, LogLevel.Information);
                throw e;
            }
        }

        // Wait for device to be switched until timeout
        public void WaitForRebootTask(ProxyWorkObject workObj, int milisecondsTimeout)
        {
            // Polls the device every 5 seconds on a background task until it reports
            // RadioState.DS18, and gives up after the timeout.
            using (var cancellationToken = new CancellationTokenSource())
            {
                // Starts as a non-null placeholder, so the loop keeps going until a poll returns a
                // device in the wanted state.
                DeviceInfo device = new DeviceInfo();
                var serialNumber = workObj.DevInfo.SerialNumber;

                var task = Task.Run(() =>
                {
                    do
                    {
                        // Cancellation is checked once per round, before the sleep, so after a
                        // timeout the background task can still finish one more sleep and poll.
                        if (cancellationToken.Token.IsCancellationRequested)
                            break;

                        Thread.Sleep(5000);

                        try
                        {
                            // A GetCccDeviceNull error means the device is not visible yet; it is
                            // ignored and device keeps its previous value. Any other exception
                            // ends the task, and task.Wait then throws it wrapped in an
                            // AggregateException.
                            device = GetDeviceInfoFromCCC(workObj);
                        }
                        catch (CommonException e)
                        {
                            if (e.ErrorCode != CommonErrorCode.GetCccDeviceNull)
                                throw;
                        }

                    } while (device == null || device.RadioState != RadioState.DS18);
                }, cancellationToken.Token);

                // With the 60-second timeout this allows about 12 polls before SwitchCddFail is
                // thrown.
                if (!task.Wait(milisecondsTimeout))
                {
                    cancellationToken.Cancel();
                    throw new CommonException(CommonErrorCode.SwitchCddFail);
                }
            }
        }

        private void MarkTaskAsCompleted(ProxyWorkObject.TaskContent task, ushort sessionId)
        {
            // Offline jobs drop the task from the local job copy, while online jobs report
            // completion with the session id through the job service.
            if (_proxyWorkObj.IsOfflineJob)
            {
                _offlineJobsManager.RemoveTaskFromJobLocal(_proxyWorkObj, task, sessionId);
            }
            else
            {
                _dpJobService.MarkTaskAsCompleted(_proxyWorkObj, task, sessionId);
            }
        }

        // execute task
        private void ExecuteTask(ProxyWorkObject.TaskContent task, ProxyWorkObject workObj, DeviceInfo devInfo, IDeviceOperationService iOpService)
        {
            // Checked before each task, so a stop flag set mid-job aborts the remaining tasks and,
            // through Run's catch, rolls back the device.
            if (workObj.IsJobStop)
            {
                // job stops by somehow: cancel, delete, or expired.
                _logger.Loging("Job has been cancelled, deleted or expired. So ignore this job.", LogLevel.Information);
                throw new CommonException(CommonErrorCode.JobCanceled);
            }

            var handler = GetTaskHandlerByTask(task.TaskOpType);

            if (handler != null)
            {
                handler.Invoke(workObj, iOpService, task);
            }
            else
            {
                _logger.Loging("Unexpected task type: " + task.TaskOpType, LogLevel.Error);
            }
        }

        protected virtual void EndExecution()
        {
            // Runs in Run's finally block after both success and failure.
            _deviceAccessor = null;
        }

        protected virtual SessionParameter GetSessionParameter(ProxyWorkObject workObj)
        {
            // Defaults to 0 and is replaced by the work object's session id only when the
            // deserialized PBA carries codeplug data.
            ushort previousSessionId = 0;
            if (workObj.Pba?.CodeplugData != null)
            {
                previousSessionId = workObj.SessionId;
                _logger.Loging("previous session id: " + previousSessionId, LogLevel.Information);
            }

            return new SessionParameter(previousSessionId, true,
                null);
        }

        protected virtual void ValidateDevice()
        {
            // Extended info is read first, and the job is marked running before Validate, so a
            // validation failure happens after the status is already running.
            _deviceAccessor.ReadExtendedInfo();
            this.UpdateJobStatusToRunning(_proxyWorkObj);
            Validate(_proxyWorkObj);
        }

        protected virtual void ExecutingBeforeOpenSession() { }

        #endregion

        #region Default jobs with default flow processing

        /// <summary>
        /// DoReadTask
        /// </summary>
        protected virtual void DoReadTask(ProxyWorkObject workObj, IDeviceOperationService opService, ProxyWorkObject.TaskContent task)
        {
            // Guid.Parse throws if WorkID is not a GUID string.
            GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID),
                GuiStatusInfo.GuiState.Running, workObj.ConnectionType);

            _deviceAccessor.ReadRadio(task, opService.RadioOperation, false);

            // Copies the device's software version into the job summary's firmware version.
            workObj.JobSummary.FirmwareVer = workObj.DevInfo.SoftwareVersion;
        }

        #endregion

        #region Helper of derived class

        #region device directly refresh
        /// <summary>
        /// Builds a minimal device info from the linked device with only connection type, logical
        /// address, radio id and serial number set; other fields keep their defaults.
        /// </summary>
        protected TDeviceInfo ConstructDeviceInfo<TDeviceInfo>(ProxyWorkObject workObj) where TDeviceInfo : DeviceInfo, new()
        {
            return new TDeviceInfo
            {
                ConnectionInfo = new ConnectionInfo
                {
                    ConnectionType = workObj.LinkedDevice.ConnectionType.ToCCCConnectionType(),
                    UniqueAddress = workObj.LinkedDevice.RadioIdentific.LogicID
                },
                RadioID = workObj.LinkedDevice.RadioIdentific.RadioID,
                SerialNumber = workObj.LinkedDevice.SerialNumber
            };
        }

        protected DeviceInfo GetDeviceInfoFromCCC(ProxyWorkObject workObj)
        {
            // A null result becomes GetCccDeviceNull, which WaitForRebootTask treats as not yet
            // available.
            var devInfo = _dpDevService.GetDeviceInfo(this.DPConnectionMethod, workObj.LinkedDevice.DeviceID);
            if (devInfo == null)
                throw new CommonException(CommonErrorCode.GetCccDeviceNull, "Device not found " + workObj.JobSummary.SerialNumber);

            return devInfo;
        }
        #endregion

        protected void AddOperationParameters(TaskOpType type, DeviceOperationParameters param)
        {
            InternalAddTaskHandler(TaskOP_RadioOP_Map_Table, type, param);
        }

        protected void AddTaskHandler(TaskOpType type, TaskHandler taskHandler)
        {
            InternalAddTaskHandler(TaskHandlerTable, type, taskHandler);
        }

        /// <summary>
        /// Shared by both registration methods: a second entry for the same task type throws
        /// instead of overwriting.
        /// </summary>
        private static void InternalAddTaskHandler<T>(Dictionary<TaskOpType, T> map, TaskOpType type, T handler)
        {
            if (map.Keys.Contains(type))
            {
                throw new Exception("Duplicated task op type!");
            }

            map[type] = handler;
        }

        #endregion
    }
}
