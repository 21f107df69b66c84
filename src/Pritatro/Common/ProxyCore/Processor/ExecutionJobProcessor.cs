/*
 * Runs one proxy work item's job on a background task. ExecuteWorkItem stores the item and asks
 * for user confirmation unless its GUI item has already left AwaitingUserConfirm. ProcessingTasks
 * then waits for job pacing and any pending package download, builds an executor and runs it, and
 * afterwards either ends the item or passes it on for upload. When enabled, a rollback timer runs
 * alongside the executor; on expiry it ends every active item older than the timeout, sets each
 * back to pending, and sets _rolledBack so the late result is dropped. Failures go through
 * ExceptionHandler, which maps error codes to abort, end or failed-upload paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Timers;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.DPCommon.CommonUtility;
using System.Threading;
using Pritatro.Common;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.ProxyCore.Processor
{
    /// <summary>
    /// Each instance holds one current item at a time in CurrentProxyWorkItem and
    /// CurrentProxyWorkObject, which are read both by the background task and by the timer
    /// callback.
    /// </summary>
    public class ExecutionJobProcessor : DPProcessor
    {
        /// <summary>
        /// Created anew for each run in ProcessingTasks and cleared by the timer callback.
        /// </summary>
        IJobExecutor _executor;
        private readonly GUIClientManager _guiClientManager;
        private readonly GUIManager _guiManager;
        private readonly AppConfiguration _appConfiguration;
        private ICommonLog _logger;

        /// <summary>
        /// One timer per processor, built in the constructor; it is started and stopped around each
        /// executor run only when _timerEnabled is true.
        /// </summary>
        private readonly System.Timers.Timer _timeToLive;
        private readonly bool _timerEnabled;
        // Set by the rollback timer when it has ended this processor's item and set it back to
        // pending, so the executor's late result is not handed on as well.
        private bool _rolledBack;
        public ExecutionJobProcessor(PackagesDepository packagesDepository, OfflineJobsManager offlineJobsManager,
            GUIManager guiManager, DPWorkItemFactory dpWorkItemFactory, GUIClientManager guiClientManager,
            IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger) : base(packagesDepository, offlineJobsManager, guiManager, dpWorkItemFactory, serviceFactory, logger)
        {
            _guiClientManager = guiClientManager;
            _appConfiguration = appConfiguration;
            _guiManager = guiManager;
            _logger = logger;

            // The multiplication is done in the type of RollbackTimeout before the timer gets it.
            // A zero or negative value makes the Timer constructor throw.
            // Without a timeout (0, the default when nothing loads it) the timer stays off.
            _timerEnabled = _appConfiguration.EnableRollbackTimeout && _appConfiguration.RollbackTimeout > 0;
            // Example: RollbackTimeout 10 gives 10 * 60 * 1000 = 600000 ms. When the timer is
            // disabled, the interval is 1 so the constructor still succeeds, and the timer is
            // never started.
            _timeToLive = new System.Timers.Timer(_timerEnabled ? (_appConfiguration.RollbackTimeout * 60 * 1000) : 1);
        }

        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            // The cast throws if workItem is not a ProxyWorkObject; LastWorkStatus becomes
            // Processing even if the method then returns to wait for confirmation.
            CurrentProxyWorkItem = (Proxy.Model.ProxyWorkObject) workItem;
            CurrentProxyWorkItem.LastWorkStatus = WorkStatus.Processing;
            CurrentProxyWorkObject = workItem;
            var workItemStatus = _guiManager.GetGUIItem(Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID));
            // The check is skipped only when a GUI item exists and its first entry is in a state
            // other than AwaitingUserConfirm; with no GUI item, or one still awaiting,
            // CheckIfNeedUserConfirm decides and a true result stops here without running the job.
            if ((workItemStatus != null) && (workItemStatus.Count > 0) && (workItemStatus[0].GuiCurrentState != GuiStatusInfo.GuiState.AwaitingUserConfirm))
            {
                //skip checking
            }
            else
            {
                if (DPUtility.CheckIfNeedUserConfirm(CurrentProxyWorkItem, base.ServiceFactory, _guiClientManager, _guiManager, _appConfiguration, _logger)) { return; }
            }
            ExecuteJob();
        }

        private bool IsOnlySwitchOver
        {
            get
            {
                // True only for a task list of exactly one SwitchOver task; a null Task makes the
                // comparison with 1 false.
                return CurrentProxyWorkItem.Task?.TasksCount == 1 && CurrentProxyWorkItem.Task.TasksList[0].TaskOpType == TaskOpType.SwitchOver;
            }
        }

        private void ExecuteJob()
        {
            try
            {
                // StartNew returns at once, so exceptions thrown inside ProcessingTasks never
                // reach this catch; they are handled in ProcessingTasks itself.
                Task.Factory.StartNew(ProcessingTasks);
            }
            catch (Exception e)
            {
                _logger.Loging(e.Message, LogLevel.TRACE);
                _logger.Loging("unhandled exception in proxy execute job processor", LogLevel.TRACE);
            }
        }

        private void UpdateJobStatusToRunning(Proxy.Model.ProxyWorkObject item)
        {
            // Offline jobs are marked running in the local offline repository, all others through
            // DPJobService.
            if (this.OfflineJobsManager.IsOfflineJob(item))
            {
                //******Update offline repository to running for offline job********//
                this.OfflineJobsManager.UpdateJobStatusToRunning_Local(item);
            }
            else
            {
                // directly update job status to running for the  normal job 
                DPJobService.UpdateJobStatusToRunning(item);
            }
        }

        private void WaitForJobPacing()
        {
            // Single-switchover jobs and offline jobs start without waiting for the pacing
            // interval.
            if (!IsOnlySwitchOver && !CurrentProxyWorkItem.IsOfflineJob)
            {
                ((DPWorkItemManager)base.ServiceFactory.GetWorkItemManager()).WaitJobPacingTime();
            }
        }

        private void WaitForAsyncDownloadResult()
        {
            // Only USB, APCO25_OTAP and IP_SITE_OTAP connections wait for the download; other
            // types go on at once.
            if ((CurrentProxyWorkItem.ConnectionType == ConnectionMethod.USB)
                || (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.APCO25_OTAP)
                || (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.IP_SITE_OTAP))
            {
                if (CurrentProxyWorkItem.PackagesDownloadAsyncResult != null)
                {
                    // Blocks the background thread until the download signals. A CommonException
                    // left in AsyncState is rethrown, so ProcessingTasks' catch sends it to
                    // ExceptionHandler.
                    CurrentProxyWorkItem.PackagesDownloadAsyncResult.AsyncWaitHandle.WaitOne();
                    Object downloadError = CurrentProxyWorkItem.PackagesDownloadAsyncResult.AsyncState;
                    if (downloadError is CommonException)
                    {
                        _logger.Loging(String.Format(CultureInfo.InvariantCulture, "[Downloader] Error State - [{0}]", downloadError.ToString()), LogLevel.DEBUG);
                        throw (CommonException) downloadError;
                    }
                }
            }
        }

        private void LogJobInformation()
        {
            // Empty device fields print as empty brackets; LinkedDevice itself is dereferenced, so
            // it must not be null here.
            string info = "@@@@@@@@@@@@@[" + nameof(ExecutionJobProcessor) + "]@@@@@@@@@@@@@@@" + Environment.NewLine +
                          "ExecutionJobProcessor Begin. " + Environment.NewLine +
                          "Work ID: [ " + CurrentProxyWorkItem.WorkID.WorkID + " ]" + Environment.NewLine +
                          "Device ID: [ " +
                          (String.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.DeviceID)
                              ? ""
                              : CurrentProxyWorkItem.LinkedDevice.DeviceID) + " ]" + Environment.NewLine +
                          "Device RadioID: [ " +
                          (String.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.RadioID)
                              ? ""
                              : CurrentProxyWorkItem.LinkedDevice.RadioID) + " ]" + Environment.NewLine +
                          "Device LogicID: [ " +
                          (String.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.LogicID)
                              ? ""
                              : CurrentProxyWorkItem.LinkedDevice.LogicID) + " ]" + Environment.NewLine +
                          "@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@";

            _logger.Loging(info, LogLevel.TRACE);
            // The label switches between "USB Port" and "Device Radio ID" by connection type, but
            // in both cases the value shown is RadioID.
            var jobAddress = "Job Name: [" +
                              (String.IsNullOrEmpty(CurrentProxyWorkItem.JobSummary.JobName)
                                  ? ""
                                  : CurrentProxyWorkItem.JobSummary.JobName) + "] , " +
                              (CurrentProxyWorkItem.LinkedDevice.ConnectionType == ConnectionMethod.USB
                                   ? "USB Port: ["
                                   : "Device Radio ID: [") +
                              (String.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.RadioID)
                                   ? ""
                                   : CurrentProxyWorkItem.LinkedDevice.RadioID) + "], Device ID: [" +
                              (String.IsNullOrEmpty(CurrentProxyWorkItem.LinkedDevice.DeviceID)
                                   ? ""
                                   : CurrentProxyWorkItem.LinkedDevice.DeviceID) + "]" +
                              Environment.NewLine;
            _logger.Loging(jobAddress + "Executing the job...", LogLevel.INFO);
        }

        /// <summary>
        /// The steps run in this order: pacing wait, download wait, logging, adding to the active
        /// job list, executor run, then routing of the result. The timestamp added to the active
        /// list is what the rollback timer later compares against.
        /// </summary>
        private void ProcessingTasks()
        {
            try
            {
                WaitForJobPacing();
                WaitForAsyncDownloadResult();
                LogJobInformation();

                ((DPWorkItemManager)base.ServiceFactory.GetWorkItemManager()).AddExecutingWiFiWorkItemToActiveJobList(CurrentProxyWorkObject, DateTime.Now);


                // Progress is reported to GuiManager under the work ID parsed as a Guid; a WorkID
                // that is not a Guid throws here and goes to ExceptionHandler.
                OperationProgress opProgress = new OperationProgress(
                    Guid.Parse(CurrentProxyWorkItem.WorkID.WorkID), GuiManager);

                _executor = ((IDPServiceFactory) base.ServiceFactory).CreateJobExecutor(CurrentProxyWorkItem, DeviceService);
                if (_timerEnabled)
                {
                    // The lambda reads CurrentProxyWorkItem when the timer fires, not when it is
                    // subscribed.
                    _timeToLive.Elapsed += (sender, e) => timeToLive_Expired(sender, e, CurrentProxyWorkItem);
                    _timeToLive.Start();
                    TraceLogger.Instance.WriteInfo($"timeToLive_Expired was started in ExecutionjobProcessor for {CurrentProxyWorkItem}");
                }
                // Run blocks until the executor finishes, so the timer can fire and roll the item
                // back while this call is still in progress.
                _executor.Run(opProgress);
                if (_timerEnabled)
                {
                    _timeToLive.Stop();
                    TraceLogger.Instance.WriteInfo($"timeToLive_Expired was stopped in ExecutionjobProcessor for {CurrentProxyWorkItem}");
                }
                // The timer has already ended the item and set it back to pending, so no upload or
                // end is done here; the finally block still resets pacing.
                if (_rolledBack)
                {
                    return;
                }

                if (CurrentProxyWorkItem.IsOfflineJob)
                {
                    //******Move PB file related to the offline job off the waiting directory********//
                    this.OfflineJobsManager.MovePbAandDeviceFile(CurrentProxyWorkItem);

                    // A cancelled offline job is ended; any other is cached for upload but kept in
                    // the work list.
                    if (CurrentProxyWorkItem.WorkListItemStatus == WorkListItemStatus.Cancelled)
                    {
                        this.EndWork(CurrentProxyWorkItem);
                    }
                    else
                    {
                        this.OfflineJobsManager.CacheUploadWorkObject_AndNotRemoveFromWorkList(CurrentProxyWorkItem, base.ServiceFactory.GetWorkItemManager());
                    }
                    // Both events are signalled in either branch, so the offline dispatcher and
                    // whatever waits on execution resources can continue.
                    Globals.OfflineJobDispatcher.Set();
                    Globals.executeResourceEvent.Set();
                }
                else
                {
                    // A WiFi item with OTAP type NONE whose first task is UndoManualMode is ended
                    // without uploading a result; every other online item is pushed on to the next
                    // queue.
                    if (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.WiFi && CurrentProxyWorkItem.DevInfo?.ConnectionInfo?.OtapConnectionType == OTAPConnectionType.NONE && CurrentProxyWorkItem.Task?.TasksList?[0].TaskOpType == TaskOpType.UndoManualMode)
                    {
                        //no need upload result
                        this.EndWork(CurrentProxyWorkItem);
                    }
                    else
                    {
                        //******not an offline job, move to upload item queue********//
                        ProxyCore.Processor.ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, base.ServiceFactory.GetWorkItemManager(), this.GuiManager, _logger);
                    }
                }
            }
            catch (Exception ex)
            {
                // The timer is stopped on failure too; if it has already rolled the item back, the
                // exception is not handled, so the item is not ended twice.
                if (_timerEnabled)
                {
                    _timeToLive.Stop();
                }
                if (!_rolledBack)
                {
                    ExceptionHandler(ex);
                }
            }
            finally
            {
                // Runs after success, failure or rollback alike, so the next WiFi job's pacing is
                // measured from the end of this one.
                if (CurrentProxyWorkItem.HaveJob && (CurrentProxyWorkItem.ConnectionType == ConnectionMethod.WiFi))
                {
                    ((DPWorkItemManager)base.ServiceFactory.GetWorkItemManager()).ReSetJobPacingStartTime(DateTime.UtcNow);
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread, at the same time as the blocked executor run.
        /// </summary>
        private void timeToLive_Expired(object sender, ElapsedEventArgs e, IWorkObject item)
        {
            TraceLogger.Instance.WriteInfo($"timeToLive_Expired was triggered in ExecutionjobProcessor for {item}");
            // Stopped at once so that it fires only once per run.
            _timeToLive.Stop();
            // The interval in milliseconds becomes a tick count: 600000 ms gives a DateTime whose
            // Ticks is 600000, which VerifyIfTimeoutExpired compares with elapsed milliseconds.
            var expired = new DateTime((long)_timeToLive.Interval);
            var itemList = ((DPWorkItemManager)base.ServiceFactory.GetWorkItemManager()).GetActiveItemListToDispatcher();
            var timeoutItems = new List<Tuple<IWorkObject, DateTime>>();
            if (itemList != null)
            {
                // The lock on the list is held across every EndWork and RollbackJob call below.
                lock (itemList)
                {
                    //Get all expired items
                    var itemCount = itemList.Count;

                    // Each tuple holds an active item and the local time at which it was added to
                    // the list.
                    foreach (var activeItem in itemList)
                    {
                        if (VerifyIfTimeoutExpired(activeItem, expired))
                        {
                            timeoutItems.Add(activeItem);
                        }
                    }

                    //Remove Expired items
                    _rolledBack = timeoutItems.Exists(x => x.Item1 == item);
                    // Items of other processors that have expired are ended and reset here too;
                    // _rolledBack, set just above by reference equality with this processor's
                    // item, only decides whether this processor's own run drops its result.
                    foreach (var timeoutItem in timeoutItems)
                    {
                        // An item that is not a ProxyWorkObject is passed on as null.
                        EndWork((timeoutItem.Item1 as Proxy.Model.ProxyWorkObject));
                        // This runs once per expired item and each call sleeps 3 s.
                        RollbackJob(timeoutItem.Item1 as Proxy.Model.ProxyWorkObject);
                    }
                }
                
            }

            if (_executor != null)
            {
                // Clearing the field does not end a Run call already in progress; ProcessingTasks
                // goes on when Run returns and then checks _rolledBack.
                _executor = null;
            }
            _timeToLive.Dispose();
            // Signalled so that dispatching of work that waits on execution resources can continue
            // after the rollback.
            Globals.executeResourceEvent.Set();
        }

        /// <summary>
        /// Compares elapsed milliseconds with the tick count of expired. Example: an item added 11
        /// minutes ago gives 660000, which is more than 600000 for a 10-minute timeout, so it
        /// counts as expired. A null tuple gives false.
        /// </summary>
        private bool VerifyIfTimeoutExpired(Tuple<IWorkObject, DateTime> activeItem, DateTime expired)
        {
            bool matchTime = false;
            if (activeItem != null)
            {
                if ((DateTime.Now.Ticks - activeItem.Item2.Ticks) / TimeSpan.TicksPerMillisecond > expired.Ticks)
                {
                    matchTime = true;
                    // DevInfo and its SerialNumber are dereferenced, so they must not be null for
                    // an expired item.
                    _logger.Loging("Timeout Expired. Item to be removed: " + ConvertSerialNumberToUniCode((activeItem.Item1 as Proxy.Model.ProxyWorkObject).DevInfo.SerialNumber), LogLevel.TRACE);
                }
                
            }
            return matchTime;
        }

        /// <summary>
        /// Only a serial ending in "=" is treated as Base64 and decoded as ASCII; invalid Base64
        /// yields ten zeros, and any other string comes back unchanged. A null serial throws at
        /// EndsWith.
        /// </summary>
        private string ConvertSerialNumberToUniCode(string serialNumber)
        {
            string convertedSerialNumber = serialNumber;
            if (serialNumber.EndsWith("=", StringComparison.Ordinal))
            {
                try
                {
                    convertedSerialNumber = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(serialNumber));
                }
                catch (Exception)
                {
                    _logger.Loging($"Serial number conversion error: return 0000000000", LogLevel.TRACE);
                    convertedSerialNumber = "0000000000";
                }

            }

            return convertedSerialNumber;
        }

        private void RollbackJob(Proxy.Model.ProxyWorkObject item)
        {
            Thread.Sleep(3000);
            // After a 3-second wait, the job is set to pending through DPJobService, whether the
            // item is offline or not.
            DPJobService.UpdateJobStatusToPending(item);
        }

        private void ExceptionHandler(Exception ex)
        {
            CommonException excp = ex as CommonException;
            if (excp != null)
            {
                // A cancelled job is logged at INFO with its message only; other codes log the
                // full exception.
                if (excp.ErrorCode == CommonErrorCode.JobCancelled)
                {
                    _logger.Loging(ex.Message, LogLevel.INFO);
                }
                else
                {
                    _logger.Loging(ex);
                }

                // These three timeout codes end the item at once with an abort status, before any
                // upload; the radio-reset timeout uses AbortEnrollment instead of Abort.
                if (excp.ErrorCode == CommonErrorCode.CancelledUploadingProcedureDueTimeOutCausedByRadioExcutorError)
                {
                    this.CurrentProxyWorkItem.JobStatus = WorkItemJobStatus.Abort;
                    this.EndWork(this.CurrentProxyWorkItem);
                    return;
                }
                if (excp.ErrorCode == CommonErrorCode.TimeOutReachedDueToRadioExecutorError)
                {
                    this.CurrentProxyWorkItem.JobStatus = WorkItemJobStatus.Abort;
                    this.EndWork(this.CurrentProxyWorkItem);
                    return;
                }
                if (excp.ErrorCode == CommonErrorCode.TimeOutReachedDueToFailedToRadioReset)
                {
                    this.CurrentProxyWorkItem.JobStatus = WorkItemJobStatus.AbortEnrollment;
                    this.EndWork(this.CurrentProxyWorkItem);
                    return;
                }

                // For codes that IsError counts as errors on this connection type, the job is
                // marked running only if it is not running yet, its status is None, and its
                // summary is not Complete; J2735MsgError qualifies only for SRO jobs.
                if (ExecutorUtility.IsError(CurrentProxyWorkItem.ConnectionType, excp.ErrorCode))
                {
                    //Change Job status to Running
                    if (!CurrentProxyWorkItem.IsJobStatusRunning &&
                         (CurrentProxyWorkItem.JobStatus == WorkItemJobStatus.None))
                    {
                        if ((excp.ErrorCode != CommonErrorCode.J2735MsgError) ||
                            (CurrentProxyWorkItem.JobSummary.IsSROJob.HasValue &&
                             CurrentProxyWorkItem.JobSummary.IsSROJob.Value))
                        {
                            if (CurrentProxyWorkItem.JobSummary.JobStatus != JobStatus.Complete)
                            {
                                UpdateJobStatusToRunning(CurrentProxyWorkItem);
                            }
                        }
                    }
                }
            }
            else if (ex is CustomException<AdaptorLayerExpArg>)
            {
                _logger.Loging(ex);
                // Wrapped so the adaptor failure is recorded below as AdaptorLayerException.
                excp =
                    new CommonException(CommonErrorCode.
                                            AdaptorLayerException);
            }
            else
            {
                _logger.Loging(ex);
            }

            // Any other exception leaves excp null, so ErrorCode becomes Success even though
            // IsSucceed is false.
            CurrentProxyWorkItem.ErrorCode = excp?.ErrorCode ?? CommonErrorCode.Success;
            CurrentProxyWorkItem.IsSucceed = false;
            // Only a job already marked running is failed and sent for upload; any other is ended
            // here.
            if (CurrentProxyWorkItem.IsJobStatusRunning)
            {
                CurrentProxyWorkItem.WorkStatus = WorkStatus.Failed;
            }
            else
            {
                EndWork(CurrentProxyWorkItem);
                return;
            }

            if (CurrentProxyWorkItem.WorkStatus == WorkStatus.Failed)
            {
                // Failed offline jobs follow the same routing as successful ones in
                // ProcessingTasks.
                if (CurrentProxyWorkItem.IsOfflineJob)
                {
                    //Move PB file related to the offline job off the waiting directory
                    this.OfflineJobsManager.MovePbAandDeviceFile(CurrentProxyWorkItem);

                    //***For all cases including those caused radio executor JobFailed by other failures***********//
                    if (CurrentProxyWorkItem.WorkListItemStatus == WorkListItemStatus.Cancelled)
                    {
                        //***No need to update offline repository to job status of Fail 
                        //for all cases including JobFailed by other failures, but to remove it from offline repository ***//
                        CurrentProxyWorkItem.WorkListItemStatus = WorkListItemStatus.Failed;
                        // A cancelled offline job is marked Failed before it is ended.
                        this.EndWork(CurrentProxyWorkItem);//END TO RELEASE EVENT OBJECT.
                    }
                    else
                    {
                        //******Move the job object to "Job upload wait list" for upload process********//
                        this.OfflineJobsManager.CacheUploadWorkObject_AndNotRemoveFromWorkList(CurrentProxyWorkItem, base.ServiceFactory.GetWorkItemManager());
                    }
                    Globals.OfflineJobDispatcher.Set();
                    Globals.executeResourceEvent.Set();
                }
                else
                {
                    // On a radio communication error, the device is removed by RadioID before the
                    // item is pushed on.
                    if (excp != null && excp.ErrorCode == CommonErrorCode.RadioCommunication)
                    {
                        DeviceService.RemoveDevice(CurrentProxyWorkItem.LinkedDevice.RadioID);
                    }
                    ProxyCore.Processor.ProxyCommProcessFunctions.PushBack(CurrentProxyWorkItem, base.ServiceFactory.GetWorkItemManager(), GuiManager, _logger);
                }
            }
        }

        /// <summary>
        /// Set by ExecuteWorkItem and read by ProcessingTasks, ExceptionHandler and the timer
        /// callback.
        /// </summary>
        private Proxy.Model.ProxyWorkObject CurrentProxyWorkItem { get; set; }

        /// <summary>
        /// The same work item under its interface type, used for the active job list.
        /// </summary>
        private IWorkObject CurrentProxyWorkObject { get; set; }
    }
}
