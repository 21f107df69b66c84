/*
 * Holds radios awaiting follow-up work after a firmware download in two static queues and drains
 * them from one long-running handler loop. The first queue sets a talkgroup and firmware version
 * on the radio, and the second writes a codeplug. On each cycle the handler deep-clones the
 * non-empty live lists into process snapshots under their locks. It then runs the talkgroup pass
 * and the codeplug pass one after the other on the thread pool, blocking on a shared
 * AutoResetEvent until each pass signals it has finished. The passes walk the snapshots but remove
 * and timestamp entries in the live lists, matching them by serial number (plus firmware version
 * for the talkgroup list) because snapshot entries are separate copies. A codeplug job that ends
 * in failure queues a revert entry with version R00.00.00 on the talkgroup list and enqueues a
 * cancel job in GdsJobsQueue; retries are spaced by a configured delay in minutes.
 */
using Force.DeepCloner;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CustomException;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;


namespace Pritatro.Common.ProxyCore.FWDL
{
    public class ASTRO_FWDL_XCMPManager
    {
        /// <summary>
        /// Creates the operation sessions for both passes and is handed to the presence monitor for
        /// every radio check.
        /// </summary>
        private IDeviceService m_devService;
        private readonly GdsJobListManager _gdsJobListManager;
        private readonly GUIManager _guiManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Volatile so other threads see changes promptly; GdsFWDLXcmpCodepugJobHandler sets it
        /// true on entry and false in its finally block once its loop has ended.
        /// </summary>
        public static volatile bool bGdsXcmpListenerThreadAlive = false;
        /// <summary>
        /// Retry count passed to every CreateOperationService call in this class.
        /// </summary>
        private int m_retryCount = 1;
        /// <summary>
        /// Incremented on every failed codeplug attempt, for all radios handled by this instance,
        /// and printed in the success log; nothing here resets it.
        /// </summary>
        private int codeplugRetryCount;
        /// <summary>
        /// Idle sleep of the handler, in milliseconds, used when both live lists are empty; read
        /// once from configuration by the constructor.
        /// </summary>
        private int copyWaitInterval;
        private IServiceFactory m_serviceFactory;
        private ASTRO_FWDL_RadioPresenceMonitor m_PresenceCheck;
        /// <summary>
        /// codeplugJobList and xcmpJobList are the live queues, edited through the static helpers
        /// below. The two process lists are per-cycle snapshots that the handler replaces with deep
        /// clones, so their entries are different objects from the live ones.
        /// </summary>
        private static List<XCMPQueueItem> codeplugJobList = new List<XCMPQueueItem>();
        private static List<XCMPQueueItem> codeplugJobProcessList = new List<XCMPQueueItem>();
        private static List<XCMPQueueItem> xcmpJobList = new List<XCMPQueueItem>();
        private static List<XCMPQueueItem> xcmpJobProcessList = new List<XCMPQueueItem>();
        /// <summary>
        /// Tracks codeplug entries whose download session is under way; Contains and Remove compare
        /// by reference because XCMPQueueItem does not override Equals.
        /// </summary>
        private static List<XCMPQueueItem> codeplugDownloadOpenSessionList = new List<XCMPQueueItem>();
        /// <summary>
        /// Holds a single AutoResetEvent created by the constructor; each pass task receives it as
        /// its state and sets it when done, which releases the handler's WaitAll. Because the field
        /// is static, every new manager replaces the event for all instances.
        /// </summary>
        private static WaitHandle[] waithandles;
        /// <summary>
        /// xcmpJobListLock and codeplugJoblistLock guard short edits of the live lists; the two
        /// process locks are held for the whole of a talkgroup or codeplug pass. Monitor locks are
        /// re-entrant, so a Find helper can lock again inside a caller that already holds the same
        /// lock.
        /// </summary>
        private static object xcmpJobListLock = new object();
        private static object xcmpJobListProcessLock = new object();
        private static object codeplugJoblistLock = new object();
        private static object codeplugJoblistProcessLock = new object();
        public ASTRO_FWDL_XCMPManager(IDeviceService deviceService, IServiceFactory serviceFactory,
            GdsJobListManager gdsJobListManager, GUIManager guiManager, AppConfiguration appConfiguration, ICommonLog logger,
            ASTRO_FWDL_RadioPresenceMonitor monitor = null)
        {
            this.m_devService = deviceService;
            this.m_serviceFactory = serviceFactory;
            // Uses the supplied presence monitor when one is given; otherwise it builds one from
            // the configuration and logger.
            this.m_PresenceCheck = monitor ?? new ASTRO_FWDL_RadioPresenceMonitor(appConfiguration, logger);
            copyWaitInterval = appConfiguration.FwdlXcmpCodeplugJobListCopyWaitInterval;
            waithandles = new WaitHandle[] {new AutoResetEvent(false)        };
            _gdsJobListManager = gdsJobListManager;
            _guiManager = guiManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        #region GDS Job List accessors

        /// <summary>
        /// The count getters read the list sizes without taking any lock.
        /// </summary>
        public static int XcmpJobListCount
        {
            get
            {
                return xcmpJobList.Count;  
            }
        }
        
        public static int CodeplugJobListCount
        {
            get
            {
                return codeplugJobList.Count;
            }
        }
        
        public static int CodeplugJobProcessListCount
        {
            get
            {
                return codeplugJobProcessList.Count;
            }
        }
        
        /// <summary>
        /// The list getters return the list objects themselves, not copies; the process-list
        /// getters return whichever snapshot the handler assigned most recently.
        /// </summary>
        public static List<XCMPQueueItem> CodeplugJobList
        {
            get
            {
                return codeplugJobList;
            }
        }
        
        public static List<XCMPQueueItem> CodeplugJobProcessList
        {
            get
            {
                return codeplugJobProcessList;
            }
        }
        
        public static List<XCMPQueueItem> XcmpJobList
        {
            get
            {
                return xcmpJobList;
            }
        }
        
        public static List<XCMPQueueItem> XcmpJobProcessList
        {
            get
            {
                return xcmpJobProcessList;
            }
        }

        public static List<XCMPQueueItem> CodeplugDownloadOpenSessionList
        {
            get
            {
                return codeplugDownloadOpenSessionList;
            }
        }

        /// <summary>
        /// Runs the endless dispatch loop on the calling thread and returns only after an exception
        /// raised on this thread has ended the loop and been logged.
        /// </summary>
        public void GdsFWDLXcmpCodepugJobHandler()
        {
            bGdsXcmpListenerThreadAlive = true;

            try
            {
                while (true)
                {
                    // A snapshot is refreshed only when its live list is non-empty; an empty live
                    // list leaves the previous snapshot object in place.
                    if (XcmpJobListCount > 0 || CodeplugJobListCount > 0)
                    {
                        if (XcmpJobListCount > 0)
                        {
                            lock (xcmpJobListLock)
                            {
                                // The deep clone gives the pass a list that later additions and
                                // removals on the live list cannot disturb while it is being
                                // enumerated; the lock only needs to cover the copy itself.
                                xcmpJobProcessList = XcmpJobList.DeepClone();
                            }
                        }

                        if (CodeplugJobListCount > 0)
                        {
                            lock (codeplugJoblistLock)
                            {
                                codeplugJobProcessList = CodeplugJobList.DeepClone();
                            }
                        }

                        // The talkgroup pass runs to completion before the codeplug pass starts.
                        // Each WaitAll blocks until the queued task sets the event, and the
                        // AutoResetEvent resets itself on release, so the second wait needs a
                        // fresh Set.
                        ThreadPool.QueueUserWorkItem(XcmpJobListProcessorTask, waithandles[0]);
                        WaitHandle.WaitAll(waithandles);
                        ThreadPool.QueueUserWorkItem(CodeplugJobListProcessorTask, waithandles[0]);
                        WaitHandle.WaitAll(waithandles);
                        // Items wait minutes between attempts; a short pause keeps the loop from
                        // spinning over items that are not due yet.
                        Thread.Sleep(1000);
                    }
                    else if (XcmpJobListCount <= 0 && CodeplugJobListCount <= 0)
                    {
                        // Thread.Sleep takes milliseconds, so copyWaitInterval is in milliseconds.
                        Thread.Sleep(copyWaitInterval);
                    }
                }
            }
            catch (Exception)
            {
                _logger.Loging(string.Format("FWDL : Exception occurred in the XCMP Listener"), LogLevel.ERROR);
            }
            finally
            {
                bGdsXcmpListenerThreadAlive = false;
            }
        }

        /// <summary>
        /// Visits each due entry in the talkgroup snapshot and tries to apply its talkgroup and
        /// firmware version to the radio if the radio is present. Afterwards it stamps the matching
        /// live entry, so the next attempt waits the configured delay.
        /// </summary>
        public void XcmpJobListProcessorTask(object state)
        {
            AutoResetEvent ae = (AutoResetEvent)state;
            int xcmpItemIndex = -1;

            lock (xcmpJobListProcessLock)
            {
                // Iterating the snapshot lets the loop body remove entries from the live list
                // without invalidating this foreach.
                foreach (XCMPQueueItem gdsItem in XcmpJobProcessList)
                {
                    // Entries that are not yet due are skipped here and vanish when the snapshot
                    // is cleared; their live counterparts stay queued.
                    if (WaitDurationExpired(gdsItem.LastXcmpProgramAttempt))
                    {
                        _logger.Loging(string.Format("FWDL : Begin checking presence for Talkgroup Update"),
                            LogLevel.INFORMATION);

                        // An absent radio gets no attempt, but it still falls through to the
                        // timestamp below, so it waits a full delay before the next check.
                        if (m_PresenceCheck.IsFwdlRadioPresent(m_devService, gdsItem.FwdlRadioDeviceInfo))
                        {
                            try
                            {
                                _logger.Loging(
                                    string.Format(
                                        "FWDL : Attempting to open session to update Talkgroup Version for Radio S/N: {0} ID: {1}",
                                        gdsItem.FwdlRadioDeviceInfo.SerialNumber, gdsItem.FwdlRadioDeviceInfo.RadioID),
                                    LogLevel.INFORMATION);
                                // The first argument is 0 here; the codeplug pass puts the archive
                                // session id in the same position.
                                SessionParameter sessionParam = new SessionParameter(0, true, null);
                                Pritatro.Common.ProxyCore.Processor.OperationProgress opProg
                                    = new Pritatro.Common.ProxyCore.Processor.OperationProgress(
                                        System.Guid.NewGuid(), _guiManager);

                                // The using block disposes the operation service whether
                                // SetDeviceForFWDL returns true, returns false or throws.
                                using (IDeviceOperationService devOperation =
                                    m_devService.CreateOperationService(gdsItem.FwdlRadioDeviceInfo,
                                        opProg, RadioOperation.RADIO_OPERATION_ASTRO_FIRMWARE_UPGRADE, m_retryCount,
                                        sessionParam))
                                {
                                    _logger.Loging(
                                        string.Format(
                                            "FWDL : Talkgroup session opened SUCCESFULLY for Radio S/N: {0} ID: {1}",
                                            gdsItem.FwdlRadioDeviceInfo.SerialNumber, gdsItem.FwdlRadioDeviceInfo.RadioID),
                                        LogLevel.INFORMATION);

                                    // A false return leaves the live entry queued; the timestamp
                                    // below still applies, so the entry is retried after the
                                    // delay.
                                    if (devOperation.SetDeviceForFWDL(RadioOperation.RADIO_OPERATION_ASTRO_FIRMWARE_UPGRADE,
                                        gdsItem.RadioTG, gdsItem.RadioUpgradeFWVersion))
                                    {
                                        // Removal matches on serial number and firmware version,
                                        // so the live counterpart of this snapshot copy is the
                                        // entry removed.
                                        RemoveXcmpQueueItemFromXcmpJobList(gdsItem);
                                        
                                        _logger.Loging(
                                            string.Format(
                                                "FWDL : TalkGroup version updated SUCCESFULLY for Radio: {0}, Talkgroup: {1} and FW Upgrade Ver {2}",
                                                gdsItem.FwdlRadioDeviceInfo.RadioID, gdsItem.RadioTG,
                                                gdsItem.RadioUpgradeFWVersion),
                                            LogLevel.INFORMATION);

                                        // Set flag in Gds Job list that the device has been talkgroup updated
                                        GdsJobsQueue.UpdateWorkObjXcmpTalkgroupForDevice(
                                            gdsItem.FwdlRadioDeviceInfo.SerialNumber, true);
                                    }
                                    else
                                    {
                                        _logger.Loging(
                                            string.Format(
                                                "FWDL : TalkGroup Version Session FAILED to open for Radio: {0}, Talkgroup: {1} and FW Upgrade Ver {2}",
                                                gdsItem.FwdlRadioDeviceInfo.RadioID, gdsItem.RadioTG,
                                                gdsItem.RadioUpgradeFWVersion), LogLevel.ERROR);
                                    }
                                }
                            }
                            catch (CommonException)
                            {
                                // A CommonException leaves the live entry in place, so it is
                                // retried once the delay has passed.
                                _logger.Loging(
                                    string.Format(
                                        "FWDL :  TalkGroup Version Command failed for Radio: {0}, Talkgroup: {1} and FW Upgrade Ver {2}, will retry again",
                                        gdsItem.FwdlRadioDeviceInfo.RadioID, gdsItem.RadioTG,
                                        gdsItem.RadioUpgradeFWVersion), LogLevel.ERROR);
                            }
                            catch (Exception)
                            {
                                // Any other exception ends the radio's job. The live entry is
                                // dropped, the failure is reported, a cancel job is enqueued and
                                // GdsJobRadioEvent is signalled.
                                _logger.Loging(
                                    string.Format(
                                        "FWDL :  TalkGroup Version Command failed for Radio: {0}, Talkgroup: {1} and FW Upgrade Ver {2}",
                                        gdsItem.FwdlRadioDeviceInfo.RadioID, gdsItem.RadioTG,
                                        gdsItem.RadioUpgradeFWVersion), LogLevel.ERROR);

                                // remove from xcmpjoblist because of failure
                                RemoveXcmpQueueItemFromXcmpJobList(gdsItem);

                                // remove from gdsjoblist because of failure
                                _gdsJobListManager.RadioJobFailed(gdsItem.FwdlRadioDeviceInfo.SerialNumber, CommonErrorCode.ERROR_RADIO_SESSION_OPEN_FAIL);
                                RemoveGdsJobQueueItem(gdsItem);

                                // log it and mark re-event in case the sub-process is waiting
                                Globals.GdsJobRadioEvent.Set();
                            }
                        }

                        // The lookup runs after the attempt, so an entry that was removed returns
                        // -1 and is left alone; only a surviving live entry gets the stamp that
                        // the next snapshot will carry. With a delay of 5, an entry stamped now is
                        // skipped by passes 3 minutes later and becomes due again once 5 minutes
                        // have passed.
                        xcmpItemIndex = FindXcmpQueueItemInXcmpJobList(gdsItem);
                        if (xcmpItemIndex >= 0)
                        {
                            XcmpJobList[xcmpItemIndex].LastXcmpProgramAttempt = System.DateTime.Now;
                        }
                    }
                }

                // After clearing, entries skipped as not due come back only through the next clone
                // of the live list.
                xcmpJobProcessList.Clear();
            }

            // Setting the event after the lock is released lets the handler go on to the codeplug
            // pass.
            ae.Set();
        }

        /// <summary>
        /// Writes codeplugs to present radios, taking one entry at a time from the head of the
        /// snapshot. The pass stops when either list is empty, or as soon as the talkgroup list has
        /// work, which hands control back so that talkgroup work runs first on the handler's next
        /// cycle.
        /// </summary>
        public void CodeplugJobListProcessorTask(object state)
        {
            AutoResetEvent ae = (AutoResetEvent)state;
            int codeplugItemIndex = -1;
            // Starts as a fresh physical-connection work object and is replaced by the queued work
            // object for the radio; the catch blocks read it.
            ProxyWorkObject gdsProxyWorkObj = new ProxyWorkObject(ConnectionMethod.CONNECTION_METHOD_PHYSICAL);

            lock (codeplugJoblistProcessLock)
            {
                // Entries leave the snapshot by being handled, or by reaching the head again after
                // a fresh stamp and being dropped as not due.
                while (CodeplugJobProcessList.Count > 0 && CodeplugJobList.Count > 0)
                {
                    // The head is taken on each iteration. Handled entries are removed from the
                    // snapshot and retried ones are moved to its end, so the next iteration
                    // reaches another radio.
                    XCMPQueueItem item = CodeplugJobProcessList[0];
                    bool sendSuccess = false;

                    if (WaitDurationExpired(item.LastCodeplugWriteAttempt))
                    {
                        _logger.Loging(string.Format("FWDL : Begin checking presence for Codeplug Download"),
                            LogLevel.INFORMATION);

                        // For an absent radio the entry is moved to the end when other radios are
                        // queued, stamped in the snapshot only, and the pass pauses 10 seconds.
                        // When the entry reaches the head again it is not due, so the else branch
                        // drops it from the snapshot. With live [A,B] and A absent, both lists
                        // become [B,A].
                        if (!m_PresenceCheck.IsFwdlRadioPresent(m_devService, item.FwdlRadioDeviceInfo))
                        {
                            if (codeplugJobList.Count > 1)
                            {
                                MoveXCMPQueueItemToEndOfCodeplugList(item);
                            }

                            codeplugItemIndex = FindXcmpQueueItemInCodeplugProcessJobList(item);
                            if (codeplugItemIndex >= 0)
                            {
                                codeplugJobProcessList[codeplugItemIndex].LastCodeplugWriteAttempt = System.DateTime.Now;
                            }

                            // Pending talkgroup work ends the pass before the 10-second pause.
                            if (XcmpJobList.Count > 0)
                            {
                                break;
                            }

                            Thread.Sleep(10000);
                            continue;
                        }
                        else
                        {
                            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

                            try
                            {
                                stopwatch.Start();

                                // With no device info the try does nothing and sendSuccess stays
                                // false; the stamping below then finds no match, since every Find
                                // helper requires device info.
                                if (item.FwdlRadioDeviceInfo != null)
                                {
                                    // Fetches the work object for the serial and carries the
                                    // item's connection info over to it. The item then adopts the
                                    // work object's DeviceInfo, so from here on both names refer
                                    // to the same object.
                                    gdsProxyWorkObj = GdsJobsQueue.GetAndCopyProxyWorkItemByRadioSerialNumber(item.FwdlRadioDeviceInfo.SerialNumber);
                                    gdsProxyWorkObj.DevInfo.ConnectionInfo = item.FwdlRadioDeviceInfo.ConnectionInfo;
                                    item.FwdlRadioDeviceInfo = gdsProxyWorkObj.DevInfo;

                                    _logger.Loging(
                                        string.Format(
                                         "FWDL : Begin attempting to send FWDL Codeplug for Radio S/N: {0} ID: {1}",
                                            item.FwdlRadioDeviceInfo.SerialNumber, item.FwdlRadioDeviceInfo.RadioID),
                                        LogLevel.INFORMATION);
                                    // Uses the archive session id stored with the codeplug data.
                                    SessionParameter sessionParam = new SessionParameter(
                                        gdsProxyWorkObj.Pba.CodeplugData.ArchiveSessionID, true, null);
                                    Pritatro.Common.ProxyCore.Processor.OperationProgress opProg
                                        = new Pritatro.Common.ProxyCore.Processor.OperationProgress(
                                            System.Guid.NewGuid(), _guiManager);

                                    // add object to the open session list to track which devices have open sessions
                                    if (!codeplugDownloadOpenSessionList.Contains(item))
                                    {
                                        // Added before the session opens and removed again on
                                        // success and by the failure handlers, so the list shows
                                        // radios with a download in progress.
                                        codeplugDownloadOpenSessionList.Add(item);
                                    }

                                    using (IDeviceOperationService devOperation =
                                        m_devService.CreateOperationService(gdsProxyWorkObj.DevInfo,
                                            opProg, RadioOperation.RADIO_OPERATION_UPDATE_FW, m_retryCount,
                                            sessionParam))
                                    {
                                        _logger.Loging(
                                            string.Format("FWDL : Codeplug Data session created! - Sending Codeplug Data to device"),
                                            LogLevel.INFORMATION);

                                        // If UpdateFw throws, all the bookkeeping below is skipped
                                        // and control reaches a catch block with the stopwatch
                                        // still running, which is why each catch stops it.
                                        devOperation.UpdateFw(gdsProxyWorkObj.Pba, RadioOperation.RADIO_OPERATION_UPDATE_FW, false);
                                        stopwatch.Stop();
                                        

                                        // Records the session id on the work object and clears its
                                        // image and validation data before handing it to
                                        // UpdateWorkObjPbaForDevice.
                                        gdsProxyWorkObj.AdditionInfoList[AddtionsInfoConstKey.CONSTKEYSessionIdForJobList] = devOperation.GetSessionID();
                                        gdsProxyWorkObj.Pba.UpdateData.MemoryImages.Clear();
                                        gdsProxyWorkObj.Pba.ValidationFields.Clear();
                                        gdsProxyWorkObj.Pba.ValidationInfos.Clear();
                                        // Creates the status object if it is missing, so the flag
                                        // below can be set.
                                        if (gdsProxyWorkObj.DevInfo.GdgJobRadioStatusInfo == null)
                                        {
                                            gdsProxyWorkObj.DevInfo.GdgJobRadioStatusInfo = new GdgJobRadioStatus();
                                        }

                                        gdsProxyWorkObj.DevInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated = true;
                                        // Since the assignment above, item.FwdlRadioDeviceInfo is
                                        // the same object as gdsProxyWorkObj.DevInfo, so this sets
                                        // the same flag and is covered by the null guard above.
                                        item.FwdlRadioDeviceInfo.GdgJobRadioStatusInfo.IsCodeplugUpdated = true;

                                        GdsJobsQueue.UpdateWorkObjPbaForDevice(gdsProxyWorkObj, _logger);

                                        // mark code plug updated in BD
                                        _gdsJobListManager.UpdateGdgJobRadioState(item.RadioTG, item.FwdlRadioDeviceInfo);

                                        // remove from CodeplugJobProcessList
                                        CodeplugJobProcessList.Remove(item);

                                        // indicate item is sent successfully
                                        sendSuccess = true;

                                        // remove from CodeplugJobList
                                        RemoveXcmpQueueItemFromCodeplugJobList(item);

                                        // remove from open session list to indicate download complete
                                        codeplugDownloadOpenSessionList.Remove(item);

                                        // Elapsed covers the time from before the work-object
                                        // lookup to the end of UpdateFw, session setup included.
                                        var time = stopwatch.Elapsed;
                                        _logger.Loging(
                                            string.Format(
                                                "FWDL : Codeplug Data transfer completed succesfully for Radio S/N: {0} ID: {1} after {2} retries and took {3}",
                                                item.FwdlRadioDeviceInfo.SerialNumber,
                                                item.FwdlRadioDeviceInfo.RadioID, codeplugRetryCount, time.ToString()),
                                            LogLevel.INFORMATION);
                                    }
                                }
                            }

                            catch (CommonException cex)
                            {
                                stopwatch.Stop();
                                // Stops the stopwatch and counts this attempt as a failure.
                                codeplugRetryCount++;

                                // Session-open failure and an aborted command are final: the job
                                // ends and a revert entry is queued on the talkgroup list. Any
                                // other CommonException is retried after the delay.
                                if (cex.ErrorCode == CommonErrorCode.ERROR_RADIO_SESSION_OPEN_FAIL || cex.ErrorCode == CommonErrorCode.ERROR_ABORT_DPM_CMD)
                                {
                                    // finish job, retry attempts exhausted or cancelled
                                    // remove from CodeplugJobProcessList
                                    CodeplugJobProcessList.Remove(item);

                                    // indicate item is handled
                                    sendSuccess = true;

                                    // remove from CodeplugJobList
                                    RemoveXcmpQueueItemFromCodeplugJobList(item);

                                    // add to xcmpjoblist so radio can be power-cycled
                                    AddXcmpQueueItemForCancelFirmwareDownloadToXcmpJobList(item);

                                    _logger.Loging(
                                        string.Format("Exception occurred: {0}",
                                            string.Format(CultureInfo.InvariantCulture, "FWDL: Codeplug Data transfer failed for Radio S/N: {0} ID: {1}",
                                                item.FwdlRadioDeviceInfo.SerialNumber,
                                                item.FwdlRadioDeviceInfo.RadioID)), LogLevel.ERROR);

                                    // radio is denoted as failed. Make sure user is notified of error so they can investigate
                                    if (gdsProxyWorkObj != null)
                                    {
                                        _gdsJobListManager.RadioJobFailed(gdsProxyWorkObj.DevInfo.SerialNumber, cex.ErrorCode);
                                    }

                                    // remove from GDS JobsList
                                    RemoveGdsJobQueueItem(item);
                                    Globals.GdsJobRadioEvent.Set();
                                }
                                else
                                {
                                    _logger.Loging(
                                        string.Format("Exception occurred: {0}", string.Format(CultureInfo.InvariantCulture, "FWDL: Codeplug Data transfer failed for Radio S/N: {0} ID: {1} will retry", item.FwdlRadioDeviceInfo.SerialNumber,
                                            item.FwdlRadioDeviceInfo.RadioID)), LogLevel.ERROR);

                                    // A retried radio moves behind the others so the remaining
                                    // radios are tried first; when it reaches the head again, its
                                    // fresh stamp makes it not due.
                                    if (codeplugJobList.Count > 1)
                                    {
                                        MoveXCMPQueueItemToEndOfCodeplugList(item);
                                    }
                                }

                                // Runs for both outcomes of the CommonException branch.
                                codeplugDownloadOpenSessionList.Remove(item);
                            }
                            catch (Exception)
                            {
                                stopwatch.Stop();
                                codeplugRetryCount++;

                                CultureInfo cInfo = CultureInfo.InvariantCulture;
                                string logMessage = "";

                                // handle capture device info and handle failure here, since it was never initialized
                                if (item.FwdlRadioDeviceInfo == null && gdsProxyWorkObj.DevInfo != null)
                                {
                                    item.FwdlRadioDeviceInfo = gdsProxyWorkObj.DevInfo.CloneDevInfo(gdsProxyWorkObj.DevInfo);
                                }
                                // Any other failure (no work item, an archive without a codeplug, a
                                // failed report) ends the radio's codeplug step too, instead of
                                // retrying it on every pass with the radio marked as in session.
                                if (item.FwdlRadioDeviceInfo != null)
                                {
                                    // remove from CodeplugJobList
                                    RemoveXcmpQueueItemFromCodeplugJobList(item);

                                    // remove from CodeplugJobProcessList
                                    CodeplugJobProcessList.Remove(item);

                                    // indicate item is handled
                                    sendSuccess = true;

                                    // add to xcmpjoblist so radio can be power-cycled
                                    AddXcmpQueueItemForCancelFirmwareDownloadToXcmpJobList(item);

                                    // radio is denoted as failed. Make sure user is notified of error so they can investigate
                                    if (GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(item.FwdlRadioDeviceInfo.SerialNumber) != null)
                                    {
                                        // The failure is reported only while the queue still holds
                                        // a work item for this serial number.
                                        _gdsJobListManager.RadioJobFailed(item.FwdlRadioDeviceInfo.SerialNumber,
                                            CommonErrorCode.ERROR_RADIO_SESSION_OPEN_FAIL);
                                    }

                                    logMessage = string.Format(cInfo,
                                        "FWDL: Codeplug Data transfer failed for Radio: {0}",
                                        item.FwdlRadioDeviceInfo.SerialNumber);
                                    _logger.Loging(string.Format("Exception occurred: {0}", logMessage), LogLevel.ERROR);

                                    // remove from GDS JobsList
                                    RemoveGdsJobQueueItem(item);

                                    // log it and mark re-event in case the sub-process is waiting
                                    Globals.GdsJobRadioEvent.Set();

                                    codeplugDownloadOpenSessionList.Remove(item);
                                }
                            }

                            // Reached after a retryable failure, or when no attempt was made.
                            // Stamping now on both the snapshot entry and the live entry makes the
                            // radio wait a full delay, both later in this pass and in the next
                            // snapshot.
                            if (!sendSuccess) //if not success
                            {
                                codeplugItemIndex = FindXcmpQueueItemInCodeplugProcessJobList(item);
                                if (codeplugItemIndex >= 0)
                                {
                                    codeplugJobProcessList[codeplugItemIndex].LastCodeplugWriteAttempt = System.DateTime.Now;
                                }
                                // The live item too, so the retry waits the delay like the XCMP pass.
                                codeplugItemIndex = FindXcmpQueueItemInCodeplugJobList(item);
                                if (codeplugItemIndex >= 0)
                                {
                                    CodeplugJobList[codeplugItemIndex].LastCodeplugWriteAttempt = System.DateTime.Now;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Not due yet: leave it for a later pass (the snapshot is a copy).
                        CodeplugJobProcessList.Remove(item);
                    }

                    // Breaks after each entry once talkgroup work exists, for example right after
                    // a final codeplug failure queues a revert entry. While the live list is
                    // non-empty, entries left in the snapshot are replaced by the next clone.
                    if (XcmpJobList.Count > 0)
                    {
                        break;
                    }
                }
            }


            // Releases the handler's WaitAll.
            ae.Set();
        }

        /// <summary>
        /// TotalMinutes is fractional: with a delay of 5, a gap of 4.9 minutes is not yet due and a
        /// gap of 5.0 is. A default DateTime stamp gives a span of many years, so a fresh entry is
        /// due at once.
        /// </summary>
        public bool WaitDurationExpired(DateTime lastCheckTime)
        {
            TimeSpan span = new TimeSpan();
            span = DateTime.Now.Subtract(lastCheckTime);
            return span.TotalMinutes >= _appConfiguration.FwdlXcmpListProcessDelayTime;
        }

        /// <summary>
        /// Moves an entry to the end of both the live list and the snapshot. The live match is
        /// found by serial number and replaced by the passed object itself. The snapshot part
        /// compares by reference and takes no lock of its own; the calls in this class make it
        /// while holding codeplugJoblistProcessLock. Moving A in [A,B,C] gives [B,C,A].
        /// </summary>
        public static void MoveXCMPQueueItemToEndOfCodeplugList(XCMPQueueItem item)
        {
            if (item != null)
            {
                RemoveXcmpQueueItemFromCodeplugJobList(item);
                AddXcmpQueueItemToCodeplugJobList(item);

                codeplugJobProcessList.Remove(item);
                codeplugJobProcessList.Add(item);
            }
        }

        /// <summary>
        /// Replaces any entry with the same serial number and firmware version, so adding through
        /// here keeps one entry per serial and version pair, with the newest at the end.
        /// </summary>
        public static void AddXcmpQueueItemToXcmpJobList(XCMPQueueItem item)
        {
            if (item != null)
            {
                lock (xcmpJobListLock)
                {
                    int xcmpItemIndex = FindXcmpQueueItemInXcmpJobList(item);
                    if (xcmpItemIndex >= 0)
                    {
                        XcmpJobList.RemoveAt(xcmpItemIndex);
                    }

                    XcmpJobList.Add(item);
                }
            }
        }
        public static void ClearXcmpList()
        {
                lock (xcmpJobListLock)
                { 
                    XcmpJobList.Clear();
                }
               
        }

        /// <summary>
        /// Matches on serial number and firmware version rather than by reference, because callers
        /// usually pass snapshot copies. Entries without device info never match, and a null item
        /// or an empty list returns -1. A lookup for serial S with version R00.00.00 does not match
        /// an entry for S with an upgrade version.
        /// </summary>
        public static int FindXcmpQueueItemInXcmpJobList(XCMPQueueItem itemToFind)
        {
            int itemIndex = -1;

            if (itemToFind != null && XcmpJobListCount > 0)
            {
                lock (xcmpJobListLock)
                {
                    for (int index = 0; index < XcmpJobListCount; index++)
                    {
                        if (itemToFind.FwdlRadioDeviceInfo != null && xcmpJobList[index].FwdlRadioDeviceInfo != null &&
                            (xcmpJobList[index].FwdlRadioDeviceInfo.SerialNumber ==
                                itemToFind.FwdlRadioDeviceInfo.SerialNumber) &&
                            (itemToFind.RadioUpgradeFWVersion == xcmpJobList[index].RadioUpgradeFWVersion))
                        {
                            itemIndex = index;
                            break;
                        }
                    }
                }
            }

            return itemIndex;
        }

        /// <summary>
        /// Returns true when the first entry matching on serial number and version has been
        /// removed; at most one entry is removed.
        /// </summary>
        public static bool RemoveXcmpQueueItemFromXcmpJobList(XCMPQueueItem itemToRemove)
        {
            bool itemRemoved = false;

            int itemIndex = FindXcmpQueueItemInXcmpJobList(itemToRemove);
            lock (xcmpJobListLock)
            {
                if (itemIndex >= 0)
                {
                    XcmpJobList.RemoveAt(itemIndex);
                    itemRemoved = true;
                }
            }

            return itemRemoved;
        }

        /// <summary>
        /// Replaces any entry with the same serial number, so adding through here keeps one
        /// codeplug entry per radio, with the newest at the end.
        /// </summary>
        public static void AddXcmpQueueItemToCodeplugJobList(XCMPQueueItem item)
        {
            if (item != null)
            {
                lock (codeplugJoblistLock)
                {
                    int itemIndex = FindXcmpQueueItemInCodeplugJobList(item);
                    if (itemIndex >= 0)
                    {
                        CodeplugJobList.RemoveAt(itemIndex);
                    }
                    CodeplugJobList.Add(item);
                }
            }
        }

        public static void ClearCodeplugJobList()
        {
            lock (codeplugJoblistLock)
            {
                CodeplugJobList.Clear();
            }
        }
           

        /// <summary>
        /// Matches on serial number only; unlike the talkgroup-list lookup, firmware version is
        /// ignored.
        /// </summary>
        public static int FindXcmpQueueItemInCodeplugJobList(XCMPQueueItem itemToFind)
        {
            int itemIndex = -1;

            if (itemToFind != null && CodeplugJobListCount > 0)
            {
                lock (codeplugJoblistLock)
                {
                    for (int index = 0; index < CodeplugJobListCount; index++)
                    {
                        if (itemToFind.FwdlRadioDeviceInfo != null && CodeplugJobList[index].FwdlRadioDeviceInfo != null &&
                            (CodeplugJobList[index].FwdlRadioDeviceInfo.SerialNumber ==
                             itemToFind.FwdlRadioDeviceInfo.SerialNumber))
                        {
                            itemIndex = index;
                            break;
                        }
                    }
                }
            }

            return itemIndex;
        }

        /// <summary>
        /// Applies the same serial-number match to the current snapshot, under the process lock;
        /// the codeplug pass calls it while already holding that lock.
        /// </summary>
        public static int FindXcmpQueueItemInCodeplugProcessJobList(XCMPQueueItem itemToFind)
        {
            int itemIndex = -1;

            if (itemToFind != null && CodeplugJobProcessListCount > 0)
            {
                lock (codeplugJoblistProcessLock)
                {
                    for (int index = 0; index < CodeplugJobProcessListCount; index++)
                    {
                        if (itemToFind.FwdlRadioDeviceInfo != null && CodeplugJobProcessList[index].FwdlRadioDeviceInfo != null &&
                            (CodeplugJobProcessList[index].FwdlRadioDeviceInfo.SerialNumber ==
                             itemToFind.FwdlRadioDeviceInfo.SerialNumber))
                        {
                            itemIndex = index;
                            break;
                        }
                    }
                }
            }

            return itemIndex;
        }

        /// <summary>
        /// Removes the first live codeplug entry with the item's serial number and reports whether
        /// one was found.
        /// </summary>
        public static bool RemoveXcmpQueueItemFromCodeplugJobList(XCMPQueueItem itemToRemove)
        {
            bool itemRemoved = false;
            int itemIndex = FindXcmpQueueItemInCodeplugJobList(itemToRemove);

            lock (codeplugJoblistLock)
            {
                if (itemIndex >= 0)
                {
                    CodeplugJobList.RemoveAt(itemIndex);
                    itemRemoved = true;
                }
            }

            return itemRemoved;
        }


        /// <summary>
        /// Applies the same serial-number removal to the current snapshot.
        /// </summary>
        public static bool RemoveXcmpQueueItemFromCodeplugJobProcessList(XCMPQueueItem itemToRemove)
        {
            bool itemRemoved = false;
            int itemIndex = FindXcmpQueueItemInCodeplugProcessJobList(itemToRemove);

            lock (codeplugJoblistProcessLock)
            {
                if (itemIndex >= 0)
                {
                    CodeplugJobProcessList.RemoveAt(itemIndex);
                    itemRemoved = true;
                }
            }

            return itemRemoved;
        }

        /// <summary>
        /// Called when a codeplug job ends. If a talkgroup entry with the same serial and version
        /// is still queued, it is removed and nothing is added. Otherwise a new entry with version
        /// R00.00.00 is queued, keeping the same talkgroup, flavor and language pack.
        /// </summary>
        public static void AddXcmpQueueItemForCancelFirmwareDownloadToXcmpJobList(XCMPQueueItem itemToAdd)
        {
            // also add item to XCMP job list to re-program to original talkgroup
            if (itemToAdd != null)
            {
                int xcmpItemIndex = FindXcmpQueueItemInXcmpJobList(itemToAdd);
                lock (xcmpJobListLock)
                {
                    if (xcmpItemIndex >= 0)
                    {
                        XcmpJobList.RemoveAt(xcmpItemIndex);
                        return;
                    }

                    XCMPQueueItem copyToProcess = new XCMPQueueItem("R00.00.00",
                        itemToAdd.RadioTG, itemToAdd.FwdlRadioDeviceInfo, itemToAdd.FirmwareFlavor,
                        itemToAdd.LanguagePackVersion, itemToAdd.LanguagePackID);
                    // Stamped now, so the revert entry waits a full delay before its first attempt
                    // instead of being due at once.
                    copyToProcess.LastXcmpProgramAttempt = System.DateTime.Now;

                    XcmpJobList.Add(copyToProcess);
                }
            }
        }
        #endregion

        #region GDS Job queue management

        /// <summary>
        /// Ends the radio's GDS job by enqueuing a cancel-firmware-download job for its serial
        /// number, with empty image and language-pack lists. It dereferences
        /// item.FwdlRadioDeviceInfo, so the item must carry device info.
        /// </summary>
        public void RemoveGdsJobQueueItem(XCMPQueueItem item)
        {
            List<RadioImage> dummyImageList = new List<RadioImage>();
            List<LanguagePackBase> dummyLangPackList = new List<LanguagePackBase>();

            GdsJobsQueue.EnqueueGdsJob(new GdsJobsQueueItem(item.FwdlRadioDeviceInfo.SerialNumber,
                item.FirmwareFlavor,
                item.RadioUpgradeFWVersion, item.LanguagePackID, item.LanguagePackVersion,
                enumGdsQueuedJobType.ENUM_JOB_CANCEL_FIRMWARE_DOWNLOAD, item.FwdlRadioDeviceInfo,
                dummyImageList,
                dummyLangPackList));
        }

        #endregion
    }
}
