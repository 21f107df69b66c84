/*
 * Runs a background polling loop that tracks firmware download progress for radios in group
 * download jobs. Each pass deep-copies the job list from GdsJobListManager and picks radios in
 * in-progress or pausing jobs whose state is still open. It skips any radio with an open codeplug
 * download session, and queries the rest once their last update is older than the configured wait.
 * For those, it checks presence and reads firmware info from the radio, and SetGdgRadioStatus
 * turns that info into a job radio state. The state is written to GdsJobsQueue and passed back to
 * the job list manager. StartPnRadioListProcessing starts the loop on its own thread, and
 * StopPnRadioListProcessing ends it after the current pass.
 */
using Force.DeepCloner;
using Pritatro.Common.Communication;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server;
using Pritatro.DPCommon.CommonCoreInterface;
using System;
using System.Collections.Generic;
using System.Threading;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonConfigFiles;

namespace Pritatro.Common.ProxyCore.FWDL
{
    using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
    public class AstroFWDLPnRadioListManager : IPnRadioListManager
    {
        private Thread PnRadioListThread;
        private bool pnMonitorRunning;
        private int pnRadioListRefreshInterval;
        private DateTime pnRadioListProcessStartTime;
        /// <summary>
        /// Static, so every instance shares one buffer. It holds a deep copy of the jobs, so state
        /// changes made to its radios during a pass reach the real job list through
        /// UpdateGdgJobRadioState and the GdsJobsQueue update.
        /// </summary>
        private static List<GdsJob> bufferedGdsJobs = new List<GdsJob>();
        /// <summary>
        /// Static and reassigned by every constructor call, so all instances use the device service
        /// passed to the most recently built instance.
        /// </summary>
        protected static IDeviceService dpDevService = null;
        private ASTRO_FWDL_RadioPresenceMonitor presenceCheck;
        private readonly GdsJobListManager _gdsJobListManager;
        private readonly GUIManager _guiManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public AstroFWDLPnRadioListManager(IDeviceService devService, GdsJobListManager gdsJobListManager, GUIManager guiManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            dpDevService = devService;
            // The loop interval starts equal to the per-radio wait; both are read as minutes.
            this.pnRadioListRefreshInterval = appConfiguration.FwdlPnRadioWaitDuration;
            this.pnRadioListProcessStartTime = DateTime.Now;
            presenceCheck = new ASTRO_FWDL_RadioPresenceMonitor(appConfiguration, logger);
            _gdsJobListManager = gdsJobListManager;
            _guiManager = guiManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        public bool PnMonitorRunning
        {
            get { return pnMonitorRunning; }
        }

        public int PnRadioListRefreshInterval
        {
            get { return pnRadioListRefreshInterval; }
            set { this.pnRadioListRefreshInterval = value; }
        }

        public void ProcessPNList()
        {
            // Built once before the loop with the interval as minutes, so setting
            // PnRadioListRefreshInterval afterwards does not change a loop that is already
            // running.
            TimeSpan sleepDuration = new TimeSpan(0, 0, PnRadioListRefreshInterval, 0, 0);
            TimeSpan timeElapsed;

            while (pnMonitorRunning)
            {
                try
                {
                    // Cleared first so that a pass with no jobs iterates nothing instead of
                    // reusing the previous pass's copy.
                    bufferedGdsJobs.Clear();

                    if (_gdsJobListManager.CountJobs() > 0)
                    {
                        // The loop iterates this copy rather than ListOfGdsJobs itself, so changes
                        // the manager makes to its list during the pass do not affect the
                        // iteration.
                        bufferedGdsJobs = _gdsJobListManager.ListOfGdsJobs.DeepClone();
                    }

                    pnRadioListProcessStartTime = DateTime.Now;

                    if (bufferedGdsJobs.Count > 0)
                    {
                        foreach (GdsJob gdsJob in bufferedGdsJobs)
                        {
                            // Jobs in any other state are skipped entirely.
                            if (gdsJob.CurrentGdsState == enumGdsState.enumGdsStateInProgress ||
                                gdsJob.CurrentGdsState == enumGdsState.enumGdsStatePausing)
                            {
                                foreach (KeyValuePair<String, DeviceInfo> entry in gdsJob.RadioList)
                                {
                                    // Any exception for one radio is swallowed by the empty catch
                                    // below, including reading .Value on a
                                    // GdgJobRadioLastUpdateTime that holds no value, so the
                                    // remaining radios are still checked.
                                    try
                                    {
                                        DeviceInfo waitingRadioItem = entry.Value;

                                        GdgJobRadioState radioJobState = waitingRadioItem.GdgJobRadioStatusInfo.RadioJobState;

                                        // Radios in any other state, such as Completed or Failed,
                                        // are not polled again. Transferred stays in the set so
                                        // that a finished transfer can still be seen as installed
                                        // (Completed) or rejected.
                                        if (radioJobState == GdgJobRadioState.Transferring ||
                                            radioJobState == GdgJobRadioState.NotStarted ||
                                            radioJobState == GdgJobRadioState.Transferred)
                                        {
                                            // A radio with an open codeplug session is left for a
                                            // later pass rather than being queried at the same
                                            // time.
                                            if (!IsCodeplugBeingDownlaoded(waitingRadioItem))
                                            {
                                                // Throttles each radio separately: a radio is
                                                // queried only once FwdlPnRadioWaitDuration minutes
                                                // have passed since its own last update time,
                                                // regardless of the loop interval.
                                                if (WaitDurationExpired(waitingRadioItem.GdgJobRadioStatusInfo.GdgJobRadioLastUpdateTime.Value))
                                                {
                                                    CheckRadioStatusAndUpdateProgress(gdsJob.GdsTalkGroupID, waitingRadioItem);
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        #region Exception Handling

                                        // Do nothing

                                        #endregion
                                    }
                                }
                            }
                        }
                    }

                    // Sleeps only for the rest of the interval. With a 5-minute interval and a
                    // pass that takes 40 s, the thread sleeps 4 min 20 s. A pass longer than the
                    // interval starts the next one immediately.
                    timeElapsed = DateTime.Now.Subtract(pnRadioListProcessStartTime);
                    if (timeElapsed.CompareTo(sleepDuration) < 0)
                    {
                        Thread.Sleep(sleepDuration.Subtract(timeElapsed));
                    }
                }
                catch (Exception)
                {
                    // The error is logged and the loop continues, but this path skips the sleep,
                    // so the next pass starts at once.
                    _logger.Loging(String.Format("FWDL : Exception occurred when checking for progress of the FWDL radios"), LogLevel.ERROR);
                }
            }
        }

        private bool IsCodeplugBeingDownlaoded(DeviceInfo waitingRadioItem)
        {
            // Matches by serial number against ASTRO_FWDL_XCMPManager's static list of open
            // sessions; the first match returns true.
            foreach (XCMPQueueItem qItem in ASTRO_FWDL_XCMPManager.CodeplugDownloadOpenSessionList)
            {
                if (qItem.FwdlRadioDeviceInfo.SerialNumber.Equals(waitingRadioItem.SerialNumber))
                {
                    _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} is currently downloading codeplug, waiting to check for presence.", waitingRadioItem.SerialNumber, waitingRadioItem.RadioID), LogLevel.INFO);
                    return true;
                }
            }

            return false;
        }

        public bool StartPnRadioListProcessing()
        {
            PnRadioListThread = new Thread(ProcessPNList);
            PnRadioListThread.Name = "PnRadioListThread";
            // Nothing stops this thread (ASTRO_FWDL_Manager has no Stop), so it must not keep the
            // process alive when the host stops.
            PnRadioListThread.IsBackground = true;

            try
            {
                // Set before Start so that the new thread's while condition is true on entry. If
                // Start throws, the flag is cleared again and false is returned.
                pnMonitorRunning = true;
                PnRadioListThread.Start();
                _logger.Loging(String.Format("FWDL : Starting PnRadioList Thread"), LogLevel.INFO);
            }
            catch (Exception)
            {
                _logger.Loging(String.Format("FWDL : Exception occurred when starting PnRadioList Thread"), LogLevel.ERROR);
                PnRadioListThread.Abort();
                pnMonitorRunning = false;
            }

            return pnMonitorRunning;
        }

        public void StopPnRadioListProcessing()
        {
            // Only clears the flag. The thread exits once the current pass and its sleep finish,
            // which can take up to a full interval.
            pnMonitorRunning = false;
        }

        public bool WaitDurationExpired(DateTime lastCheckTime)
        {
            TimeSpan waitDurationExpired = new TimeSpan();

            waitDurationExpired = DateTime.Now.Subtract(lastCheckTime);
            // Compares fractional elapsed minutes against the configured wait. With a wait of 5,
            // an elapsed time of 4 min 59 s gives about 4.98 and returns false, while 5 min
            // returns true.
            return waitDurationExpired.TotalMinutes >= _appConfiguration.FwdlPnRadioWaitDuration;
        }

        public void CheckRadioStatusAndUpdateProgress(int gdsTalkGroup, DeviceInfo radioItem)
        {
            _logger.Loging(String.Format("FWDL : Begin checking presence for FW Progress"), LogLevel.INFO);
            // The presence check may overwrite the radio's UniqueAddress with the IP reported by
            // PN before the session below connects. A radio judged absent is left unchanged for a
            // later pass.
            if (presenceCheck.IsFwdlRadioPresent(dpDevService, radioItem))
            {
                OperationProgress operProgress = new OperationProgress(Guid.NewGuid(), _guiManager);
                SessionParameter SessionParam = new SessionParameter(0, true, null);
                DeviceInfo progressRadioDevInfo = new DeviceInfo();

                try
                {
                    _logger.Loging(String.Format("FWDL : Attempting to open FW progress session to Radio S/N: {0} ID: {1}", radioItem.SerialNumber, radioItem.RadioID), LogLevel.INFO); 
                    // The using block disposes the operation session even when the read or the
                    // state update throws.
                    using (IDeviceOperationService devService = dpDevService.CreateOperationService(radioItem, (operProgress as IOperationEventHandler), RadioOperation.FwInfo, 3, SessionParam, true))
                    {
                        _logger.Loging(String.Format("FWDL : FW progress session for Radio S/N: {0} ID: {1} opened SUCCESFULLY", radioItem.SerialNumber, radioItem.RadioID), LogLevel.INFO);
                        try
                        {
                            progressRadioDevInfo = devService.ReadDeviceInfoWithRetry(3, RadioOperation.FwInfo);
                        }
                        catch (CommonException ex)
                        {
                            // Only a communication error marks the radio Failed here. Other
                            // CommonException codes are just logged, and this block does not mark
                            // the radio Failed.
                            if (ex.ErrorCode == CommonErrorCode.DeviceCommunicationError)
                            {
                                radioItem.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.Failed;
                                radioItem.GdgJobRadioStatusInfo.FailureErrorCode = CommonErrorCode.DeviceB4FWDownloadGetFWInfo;
                                radioItem.GdgJobRadioStatusInfo.GdgJobRadioLastUpdateTime = DateTime.Now;
                            }

                            _logger.Loging(String.Format("FWDL : Exception occurred when querying Radio S/N: {0} ID: {1} for FW PROGRESS. Will retry again soon.", radioItem.SerialNumber, radioItem.RadioID), LogLevel.ERROR);
                        }
                        catch (Exception)
                        {
                            // Any exception that is not a CommonException also fails the radio,
                            // with the same error code.
                            _logger.Loging(String.Format("FWDL : Exception occurred when querying Radio Radio S/N: {0} ID: {1} for FW PROGRESS", radioItem.SerialNumber, radioItem.RadioID), LogLevel.ERROR);
                            radioItem.GdgJobRadioStatusInfo.RadioJobState = GdgJobRadioState.Failed;
                            radioItem.GdgJobRadioStatusInfo.FailureErrorCode = CommonErrorCode.DeviceB4FWDownloadGetFWInfo;
                            radioItem.GdgJobRadioStatusInfo.GdgJobRadioLastUpdateTime = DateTime.Now;
                        }

                        // Runs after failures too. SetGdgRadioStatus skips radios already marked
                        // Failed, so a failure set above is kept and then written back below.
                        radioItem = SetGdgRadioStatus(radioItem, progressRadioDevInfo);

                        try
                        {
                            // Update GdgJobsQueue with new Radio Status/Progress Info
                            radioItem.SerialNumber = dpDevService.GetUnicodeSerialNumber(radioItem);
                            // A NotStarted result is not written back, so the job list keeps
                            // whatever state it held before; any other state is passed to the
                            // manager.
                            if (radioItem.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.NotStarted)
                            {
                                _gdsJobListManager.UpdateGdgJobRadioState(gdsTalkGroup, radioItem);
                            }
                        }
                        catch (Exception)
                        {
                            _logger.Loging(String.Format("FWDL : Exception occurred when updating state for Radio S/N: {0} ID: {1}", radioItem.SerialNumber, radioItem.RadioID), LogLevel.ERROR);
                        }
                    }
                }
                catch (Exception)
                {
                    // Catches failures to open or dispose the session and anything the inner
                    // blocks do not catch, such as an exception from SetGdgRadioStatus; the radio
                    // state is not changed here.
                    _logger.Loging(String.Format("FWDL : Exception occurred while opening FW progress session for Radio S/N: {0} ID: {1}", radioItem.SerialNumber, radioItem.RadioID), LogLevel.ERROR);
                }
            }
        }

        public DeviceInfo SetGdgRadioStatus(DeviceInfo curRadioDevInfo, DeviceInfo progressRadioDevInfo)
        {
            ProxyWorkObject newWorkObj = new ProxyWorkObject(CommonDBConstants.ConnectionMethod.SERIAL);
            // The updated status starts from the status held by the GdsJobsQueue work item with
            // the same serial number, not from curRadioDevInfo's own status.
            ProxyWorkObject gdsWorkObj = GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(curRadioDevInfo.SerialNumber);
            GdgJobRadioStatus roStatus = new GdgJobRadioStatus();

            roStatus = gdsWorkObj.DevInfo.GdgJobRadioStatusInfo;

            // Nothing is changed when no firmware info was read, the info has no serial number, or
            // the radio is already Failed; in those cases the radio is returned as it was passed
            // in.
            if (progressRadioDevInfo != null && !String.IsNullOrEmpty(progressRadioDevInfo.SerialNumber) &&
                curRadioDevInfo != null && curRadioDevInfo.GdgJobRadioStatusInfo.RadioJobState != GdgJobRadioState.Failed)
            {
                bool firmwareAlreadyRunning = false;

                // Installed check: no download progress, no pending suite on the radio, and a
                // software version that equals the target suite once its first character is
                // dropped. For example, "R12.34.56" matches a target of "12.34.56" and gives
                // Completed.
                if (progressRadioDevInfo.DownloadPercent == 0)
                {
                    if (progressRadioDevInfo.PendingBBFSuiteVersion == null ||
                        progressRadioDevInfo.PendingBBFSuiteVersion == "00.00.00")
                    {
                        // Check software version
                        if (!String.IsNullOrEmpty(progressRadioDevInfo.SoftwareVersion) &&
                            !String.IsNullOrEmpty(curRadioDevInfo.PendingBBFSuiteVersion) &&
                            progressRadioDevInfo.SoftwareVersion.Substring(1) == curRadioDevInfo.PendingBBFSuiteVersion)
                        {                            
                            _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} -> FW: {2}", curRadioDevInfo.SerialNumber, curRadioDevInfo.RadioID, progressRadioDevInfo.SoftwareVersion.Substring(1)), LogLevel.INFO);
                            roStatus.RadioJobState = GdgJobRadioState.Completed;
                            firmwareAlreadyRunning = true;
                        }
                    }
                }

                if (!firmwareAlreadyRunning)
                {
                    // Case: Transferred
                    if (progressRadioDevInfo.DownloadPercent == 100 &&
                        !String.IsNullOrEmpty(progressRadioDevInfo.PendingBBFSuiteVersion) &&
                            !String.IsNullOrEmpty(curRadioDevInfo.PendingBBFSuiteVersion) &&
                        progressRadioDevInfo.PendingBBFSuiteVersion == curRadioDevInfo.PendingBBFSuiteVersion)
                    {                    
                        _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} -> FIRMWARE TRANSFERRED", curRadioDevInfo.SerialNumber, curRadioDevInfo.RadioID), LogLevel.INFO);
                        roStatus.RadioJobState = GdgJobRadioState.Transferred;
                    }
                    // Case: Transferring
                    else if (progressRadioDevInfo.DownloadPercent >= 1 &&
                        progressRadioDevInfo.DownloadPercent <= 99 &&
                        !String.IsNullOrEmpty(progressRadioDevInfo.PendingBBFSuiteVersion) &&
                        !String.IsNullOrEmpty(curRadioDevInfo.PendingBBFSuiteVersion) &&
                        progressRadioDevInfo.PendingBBFSuiteVersion == curRadioDevInfo.PendingBBFSuiteVersion)
                    {
                        _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} -> PROGRESS: {2}%", curRadioDevInfo.SerialNumber, curRadioDevInfo.RadioID, progressRadioDevInfo.DownloadPercent), LogLevel.INFO);                    
                        roStatus.RadioJobState = GdgJobRadioState.Transferring;
                    }
                    // Case: Rejected
                    else if (progressRadioDevInfo.DownloadPercent == 0 &&
                        ((progressRadioDevInfo.PendingBBFSuiteVersion == null || progressRadioDevInfo.PendingBBFSuiteVersion == "00.00.00") &&
                        (!String.IsNullOrEmpty(progressRadioDevInfo.SoftwareVersion) &&
                        !String.IsNullOrEmpty(curRadioDevInfo.PendingBBFSuiteVersion) &&
                        progressRadioDevInfo.SoftwareVersion.Substring(1) != curRadioDevInfo.PendingBBFSuiteVersion &&
                        (curRadioDevInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.Transferring ||
                        curRadioDevInfo.GdgJobRadioStatusInfo.RadioJobState == GdgJobRadioState.Transferred))))
                    {
                        _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} -> REJECTED BY USER", curRadioDevInfo.SerialNumber, curRadioDevInfo.RadioID), LogLevel.INFO);
                        roStatus.RadioJobState = GdgJobRadioState.Failed;
                        roStatus.FailureErrorCode = CommonErrorCode.USER_REJECTED_INSTALATION_BOW;
                    }
                    // Case: TransferNotStarted
                    else
                    {
                        _logger.Loging(String.Format("FWDL : Radio S/N: {0} ID: {1} -> TRANSFER NOT STARTED", curRadioDevInfo.SerialNumber, curRadioDevInfo.RadioID), LogLevel.INFO);
                        roStatus.RadioJobState = GdgJobRadioState.NotStarted;
                    }
                }

                // Progress and status are copied onto the passed radio and into GdsJobsQueue; the
                // caller then forwards the same object to UpdateGdgJobRadioState.
                roStatus.GdgJobRadioProgress = (int)progressRadioDevInfo.DownloadPercent;
                curRadioDevInfo.GdgJobRadioStatusInfo = roStatus;
                curRadioDevInfo.DownloadPercent = progressRadioDevInfo.DownloadPercent;
                GdsJobsQueue.UpdateWorkObjDevInfoGdgJobRadioStatusInfo(curRadioDevInfo);
            }
            return curRadioDevInfo;
        }
    }
}
