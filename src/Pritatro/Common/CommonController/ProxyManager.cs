/*
 * Runs the device programmer proxy: it wires the device service, GUI service host, server accessor
 * and work-item machinery into one manager. Start logs settings and creates folders, then hands
 * off to a main thread. That thread builds the ControllerManager and starts the dispatcher, an
 * optional offline dispatcher, polling, the GUI host and, in protocol node mode, a radio presence
 * checker. Jobs enter by server polling (QueryJobs), by job events (EventArrivedHandler) or by
 * device attach events (OnDeviceEvent), and all of them end up as work items in the shared work
 * item manager. Stop sets Globals.bNormalExit and signals every Globals wait handle so the loops
 * wake, then stops the GUI host and device service and aborts the remaining threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.IO;
using ProxyCore = Pritatro.Common.ProxyCore;
using ProxyModel = Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.JPDP_Resources;
using Pritatro.Common.GuiWcfService;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.UIController;
using Pritatro.Executor.CommonUtility;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.ProxyCore.Device;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.Common.Communication.Pba;

namespace Pritatro.Common.CommonController
{
    /// <summary>
    /// This Class is core class for the Proxy implementation. This class plays an optimal role
    /// in the Lifetime of the Proxy Thread.Involves Processing,Dispatcher thread, Service Host thread and Polling Thread.
    /// Proxy = Service + DP Console
    /// </summary>
    public class ProxyManager : AbstractAppManager, IDisposable
    {
        // The DPDeviceService instance
        private DPDeviceService _deviceService;

        /// <summary>
        /// Optional dependency that defaults to null. It is read only in ProxyMainThread, and only
        /// in protocol node mode when the PN, GDG and PM names are all set to something other than
        /// NONE.
        /// </summary>
        private readonly AstroFirmwareDownloadManagerFactory _astroFirmwareDownloadManagerFactory;

        /// <summary>
        /// Built in the constructor, but ExecuteService runs only on _GUIHostThread once the main
        /// thread starts. ProxyPrepareTerminal stops it during Stop, before that thread is aborted.
        /// </summary>
        private ServiceHost<GuiWcf> _guiServiceHost;

        /// <summary>
        /// Passed on to the ControllerManager that ProxyModeInital creates.
        /// </summary>
        private IExecutorJobService _executorJobService;

        private GUIManager _guiManager;

        private GUIClientManager _guiClientManager;

        /// <summary>
        /// Lists pending jobs for QueryJobs and fetches single job summaries for New events. For
        /// SRO jobs with no reachable local device, it is also cast to IExecutorJobService to
        /// report the failure.
        /// </summary>
        private IDPServerAccessor _dpServerAccessor;

        private OfflineJobsManager _offlineJobsManager;

        private Pritatro.Common.ProxyCore.Service.DPWorkItemFactory _dpWorkItemFactory;

        /// <summary>
        /// This is the same instance given to the base class, and Start also assigns it to the GUI
        /// client manager. As a result, both sides see the same work items.
        /// </summary>
        private DPWorkItemManager _dpWorkItemManager;

        private DeviceFactory _deviceFactory;

        /// <summary>
        /// Stays null until ProxyModeInital runs on the main thread. The dispatcher and polling
        /// threads run its DispatchExecutor and PollingJobExecutor methods, so it must exist before
        /// they start.
        /// </summary>
        private ControllerManager _proxyController;

        /// <summary>
        /// Holds the thread that runs ProxyMainThread. Stop aborts it last, after ProxyTerminal has
        /// closed the PN and stopped the device service.
        /// </summary>
        private Thread _proxyMainThread;

        /// <summary>
        /// Stop first signals Globals.eventArrivedDispatcher and then aborts this thread, after the
        /// GUI host has been stopped.
        /// </summary>
        private Thread _dispatcherThread;

        /// <summary>
        /// Stop never aborts this thread. It only sets Globals.PollingAwakeEvent together with
        /// bNormalExit.
        /// </summary>
        private Thread _pollingThread;

        /// <summary>
        /// Started only when the configured connection methods support offline programming, so it
        /// can stay null. Stop aborts it only when it is set.
        /// </summary>
        private Thread _offlineJobDispatcherThread;

        /// <summary>
        /// Runs the GUI service host. Stop aborts it only after ProxyPrepareTerminal has already
        /// called StopService on the host.
        /// </summary>
        private Thread _GUIHostThread;

        /// <summary>
        /// Runs CheckRadioIsPresentHandler. Stop does not abort it; the loop leaves once
        /// CheckRadioPresenceEvent wakes it and it sees bNormalExit set.
        /// </summary>
        private Thread _checkRadioIsPresentThread;

        /// <summary>
        /// ManualResetEvent to indicate if the object has been created. 
        /// </summary>
        private readonly ManualResetEvent _createdEvent = new ManualResetEvent(false);

        /// <summary>
        /// Constructor of this Class
        /// </summary>       
        public ProxyManager(
            IExecutorJobService executorJobService,
            GUIClientManager guiClientManager,
            GUIManager guiManager,
            OfflineJobsManager offlineJobsManager,
            ProxyCore.Service.DPWorkItemFactory dpWorkItemFactory,
            DPWorkItemManager dpWorkItemManager,
            DeviceFactory deviceFactory,
            IDPServerAccessor dpServerAccessor,
            IServiceFactory dpServiceFactory,
            DPDeviceService deviceService,
            IProcessorService processorService,
            AutofacServiceHostFactory serviceHostFactory,
            AppConfiguration appConfiguration,
            ICommonLog logger,
            AstroFirmwareDownloadManagerFactory astroFirmwareDownloadManagerFactory = null)
            : base(processorService, guiManager, dpWorkItemManager, dpServiceFactory, appConfiguration, logger)
        {
            // Kept here until ProxyModeInital passes it to the ControllerManager.
            _executorJobService = executorJobService;
            // The product family comes from the configured PAC type and is used only to start the
            // device service.
            ProductFamily productFamily = appConfiguration.PACsType.ConvertPacTypeToProductFamily();

            _deviceService = deviceService;
            // The service is started and subscribed before the other fields are assigned. Device
            // events can therefore arrive early, and OnDeviceEvent blocks on _createdEvent until
            // the constructor signals it.
            _deviceService.StartService(productFamily);
            // All attach and detach notifications from the device service flow through
            // OnDeviceEvent.
            _deviceService.DeviceEventCallback += OnDeviceEvent;
           
            _guiManager = guiManager;
            _guiClientManager = guiClientManager;
            _dpServerAccessor = dpServerAccessor;
            _offlineJobsManager = offlineJobsManager;
            _dpWorkItemFactory = dpWorkItemFactory;
            _dpWorkItemManager = dpWorkItemManager;
            _deviceFactory = deviceFactory;
            // Only constructed here. The host does not run until ProxyMainThread starts
            // _GUIHostThread.
            _guiServiceHost = new ServiceHost<GuiWcf>(serviceHostFactory, appConfiguration, logger);
            // Releases any OnDeviceEvent calls that were blocked waiting for construction. They
            // use _deviceFactory, _offlineJobsManager and _dpWorkItemManager, which are all
            // assigned above this line.
            _createdEvent.Set();
            _astroFirmwareDownloadManagerFactory = astroFirmwareDownloadManagerFactory;
        }

        /// <summary>
        /// Starts All Threads in proper Sequence and start proxy manager.
        /// Involves Processing,Dispatcher thread, Service Host thread and Polling Thread.
        /// </summary>
        public override void Start()
        {
            // proxy initialization check
            ProxyInitalCheck();

            // Points the GUI client manager at the shared work item manager before any worker
            // thread can create items.
            _guiClientManager.WorkItemManager = _dpWorkItemManager;

            _logger.Loging("RM Device Programmer is starting...", LogLevel.Info);

            // Start returns at once. The rest of the startup, including building the controller
            // and starting the worker threads, happens on this thread in ProxyMainThread.
            _proxyMainThread = ExecutorUtility.StartExecutorThread("Proxy Service Main Thread", ProxyMainThread, _logger);
        }

        public override void Stop()
        {
            // The outer catch logs only failures from the logging and signaling steps. Errors
            // raised during teardown are swallowed by the inner catch further down.
            try
            {
                _logger.Loging("RM Device Programmer is stoping...", LogLevel.Info);

                // This flag is the exit condition checked by CheckRadioIsPresentHandler and
                // OfflineJobDispatchExecutor after they wake.
                Globals.bNormalExit = true;
                

                // Every wait handle is set so that loops blocked on them wake up and can see
                // bNormalExit. Without this, those waits could block shutdown until a timeout or
                // forever.
                Globals.eventArrivedDispatcher.Set();
                Globals.executeResourceEvent.Set();
                Globals.PollingAwakeEvent.Set();
                Globals.OfflineJobDispatcher.Set();
                Globals.CheckRadioPresenceEvent.Set();
                Globals.ServerConnectionMonitorEvent.Set();              

                // Any exception in the teardown sequence is swallowed here, so the steps after the
                // failing one are skipped without being logged.
                try
                {
                    // The GUI service host is stopped before its hosting thread is aborted.
                    ProxyPrepareTerminal();

                    if (_GUIHostThread != null)
                    {
                        _logger.Loging("Abort GUI service", LogLevel.Debug);
                        _GUIHostThread.Abort();
                        _GUIHostThread = null;
                    }

                    if (_dispatcherThread != null)
                    {
                        _logger.Loging("Abort DispatcherThread GUI service", LogLevel.Debug);
                        _dispatcherThread.Abort();
                        _dispatcherThread = null;
                    }

                    if (_offlineJobDispatcherThread != null)
                    {
                        _logger.Loging("Abort OfflineJobDispatcherThread GUI service", LogLevel.Debug);
                        _offlineJobDispatcherThread.Abort();
                        _offlineJobDispatcherThread = null;
                    }

                    // Closes the PN and stops the device service. This runs after the dispatchers
                    // are aborted but before the main thread is aborted.
                    ProxyTerminal();

                    if (_proxyMainThread != null)
                    {
                        _logger.Loging("Abort ProxyMainThread GUI service", LogLevel.Debug);
                        _proxyMainThread.Abort();
                        _proxyMainThread = null;
                    }
                }
                catch
                {
                }               
            }
            catch (Exception exception)
            {
                _logger.Loging(exception.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// Upload retry cache files for the proxy live under the proxy folder.
        /// </summary>
        internal override string GetUploadRetryCacheFolderPath()
        {
            // Shared by GetCacheFileName, which writes cache files, and RecoverUploadCacheFile,
            // which reads them back, so both use the same folder.
            return Path.Combine(EnvironmentHelper.ProxyFolder, "uploadRetryProxyCacheFiles");
        }

        public override void RecoverUploadCacheFile()
        {
            // Restoring runs before the file list is built from the folder.
            string cachedUploadingFilesPath = GetUploadRetryCacheFolderPath();
            //Check cached files which is in Uploading folder
            _offlineJobsManager.RestoreUpCachedUploadingFile(cachedUploadingFilesPath);

            // The folder is created only lazily by GetCacheFileName, so it can be missing on a
            // fresh install. In that case no list is built.
            if (!string.IsNullOrEmpty(cachedUploadingFilesPath) && Directory.Exists(cachedUploadingFilesPath))
            {
                CacheUploadFileList.BuildCacheFileListFromFolder(cachedUploadingFilesPath);
            }
        }

        /// <summary>
        /// Builds the path "&lt;proxy
        /// folder&gt;/uploadRetryProxyCacheFiles/&lt;jobUuId&gt;.pcp", where RecoverUploadCacheFile
        /// reads it back, creating the folder when it does not exist yet.
        /// </summary>
        protected override string GetCacheFileName(string jobUuId)
        {
            string cacheFolderPath = string.Empty;
   
            cacheFolderPath = GetUploadRetryCacheFolderPath();

            // Creating the folder on demand means the first cache write works even before
            // RecoverUploadCacheFile has ever seen the folder.
            if (!Directory.Exists(cacheFolderPath))
            {
                Directory.CreateDirectory(cacheFolderPath);
            }

            return Path.Combine(cacheFolderPath, jobUuId + ".pcp");                    
        }

        /// <summary>
        /// Poll server for jobs based on the connection methods supported
        /// </summary>
        /// <param name="pollingCounter"></param>
        private void QueryJobs(long pollingCounter)
        {
            // Local transports are handled on every call, whatever the counter value. The factory
            // receives the counter and decides for itself what to create.
            QueryJobsForUSBAndWiFiAndBT(pollingCounter);   

            // Collect the connection methods to poll
            int connectionMethod = 0;
            // Builds a bitmask of methods to poll on this pass. Counter 0 polls every supported
            // method. For example, with WirelessPollingInterval 5 and WiredPollingInterval 2,
            // counter 4 sets only ETHERNET and counter 10 sets ETHERNET, UHFBluetooth and OTAP.
            if(ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.UHFBluetooth))
            {
                if ((pollingCounter == 0) || (pollingCounter % Globals.WirelessPollingInterval == 0))
                {
                    connectionMethod |= (int)ConnectionMethod.UHFBluetooth;
                }
            }

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.OTAP))
            {
                if ((pollingCounter == 0) || (pollingCounter % Globals.WirelessPollingInterval == 0))
                {
                    connectionMethod |= (int)ConnectionMethod.OTAP;
                }
            }

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.ETHERNET))
            {
                if ((pollingCounter == 0) || (pollingCounter % Globals.WiredPollingInterval == 0))
                {
                    connectionMethod |= (int)ConnectionMethod.ETHERNET;
                }

            }

            // The server is not called when no method is due on this pass.
            if (connectionMethod > 0)
            {
                _logger.Loging("Start to list pending job from server", LogLevel.Debug);
                List<JobSummary> jobSummaryList = _dpServerAccessor.ListPendingDPJobs(connectionMethod);

                _logger.Loging(string.Format("JobListContains: {0} Radios", jobSummaryList == null ? 0 : jobSummaryList.Count), LogLevel.Debug);
                // A null or empty list is only logged and then still passed on.
                // HandleJobSummaryListFromServer returns on null and does nothing for an empty
                // list.
                if (jobSummaryList == null || jobSummaryList.Count == 0)
                {
                    _logger.Loging("Does not get any jobs from server", LogLevel.Debug);
                }
                HandleJobSummaryListFromServer(jobSummaryList);
            }
        }

        /// <summary>
        /// Runs when at least one of USB, Wi-Fi or LF Bluetooth is supported. In that case the
        /// factory creates work items for idle devices on those transports.
        /// </summary>
        private void QueryJobsForUSBAndWiFiAndBT(long pollingCounter)
        {
            if(ConfigUtilities.IsConnectionTypeSupported((ConnectionMethod.USB)) ||
                ConfigUtilities.IsConnectionTypeSupported((ConnectionMethod.WIFI)) || 
                ConfigUtilities.IsConnectionTypeSupported((ConnectionMethod.LFBluetooth)))
            { 
                _dpWorkItemFactory.CreateWorkItemForIdleUSBOrWIFIOrBTDevices(_dpServerAccessor, pollingCounter);
            }
        }

        /// <summary>
        /// PUll Jobs from the Server
        /// </summary>
        public override void PullingJobs(long pollingCounter)
        {
            // Polling happens only when the work item manager has free resources and
            // Globals.bRMServerConnected is true. The counter is passed to QueryJobs unchanged.
            if (ServiceFactory.GetWorkItemManager().HasFreeResourcesForJobPolling() && Globals.bRMServerConnected == true)
            {
                QueryJobs(pollingCounter);
            }
        }

        /// <summary>
        ///  Trigger created when a event occured
        /// </summary>
        /// <param name="oneEvent">Parameter <see cref="IEventObject">oneEvent</see></param>
        public override void EventArrivedHandler(IEventObject oneEvent)
        {
            // For a New event, EventArgs must hold the job UUID as a string. Any other type gives
            // null through the "as" cast, and the event is ignored.
            if (oneEvent.jobAction == EventContent.New)
            {
                string uuidString = oneEvent.eventEntry.EventArgs as string;

                if (!String.IsNullOrEmpty(uuidString))
                {
                    // Any running job with this UUID is stopped before the job is fetched and
                    // queued again.
                    ServiceFactory.GetWorkItemManager().StopJob(uuidString, oneEvent.eventEntry.EventType);

                    // Guid.Parse throws FormatException when the string is not a GUID, and the
                    // exception propagates to the caller.
                    JobSummary job = _dpServerAccessor.GetJobSummaryForDP(Guid.Parse(uuidString));
                    DeviceInfo devInfo = new DeviceInfo
                    {
                        SerialNumber = job.SerialNumber,
                        RadioID = job.RadioID.ToString(),
                        GdgJobRadioStatusInfo = new GdgJobRadioStatus()
                    };

                    // The queue item carries only serial number, firmware version and radio
                    // identity. Flavor and language pack are NONE, and the image lists are null.
                    GdsJobsQueueItem gdsJobItem = new GdsJobsQueueItem( job.SerialNumber,
                                                                enumFirmwareFlavor.NONE,
                                                                job.FirmwareVer,
                                                                enumLanguagePack.NONE, "",
                                                                enumGdsQueuedJobType.Attached,
                                                                devInfo, (List<RadioImage>)null, (List<LanguagePackBase>)null);

                    // The item is enqueued only while both GDS listener and monitor threads are
                    // alive. Otherwise the job has been stopped above but nothing new is queued.
                    if (GdsJobsQueue.bGdsListenerThreadAlive &&
                        GdsJobsQueue.bGdsMonitorThreadAlive)
                    {
                        GdsJobsQueue.EnqueueGdsJob(gdsJobItem);
                        // Signals the GDS side after enqueueing so the item gets processed.
                        Globals.GdsJobRadioEvent.Set();
                    }
                }
                return;
            }
          
            // Stop events are handled by ProcessStopJob, which treats offline and online jobs
            // differently.
            if (oneEvent.jobAction == EventContent.Stop)
            {
                ProcessStopJob(oneEvent);
                return;
            }

            // A Refresh event first prunes cached offline jobs, then turns the job summaries in
            // EventArgs into work items.
            if (oneEvent.jobAction == EventContent.Refresh)
            {
                // Optimize: Removal of jobs is an optimization step only. Cache files which didn't get removed in one instance
                // will get removed as part of the next removal step.
                _offlineJobsManager.RemoveUnnecessaryJobs();
                ProcessNewDPJobs(oneEvent);
                return;
            }           

            // Reached only for an action other than New, Stop or Refresh.
            throw new CommonException("DP Internal Error!!");

        }

        /// <summary>
        /// Offline jobs are never stopped through the work item manager. For them, only the cleanup
        /// of jobs no longer needed is run. Other UUIDs are stopped by UUID and event type.
        /// </summary>
        private void ProcessStopJob(IEventObject oneEvent)
        {
            string uuidString = oneEvent.eventEntry.EventArgs as string;
            if (!String.IsNullOrEmpty(uuidString))
            {
                if (_offlineJobsManager.IsOfflineJob(uuidString))
                {
                    // Optimize: Removal of jobs is an optimization step only. Cache files which didn't get removed in one instance
                    // will get removed as part of the next removal step.
                    _offlineJobsManager.RemoveUnnecessaryJobs();
                }
                else
                {
                    ServiceFactory.GetWorkItemManager().StopJob(uuidString, oneEvent.eventEntry.EventType);
                }
            }
        }

        
        /// <summary>
        /// Reloads each cached upload file into the work item manager. One bad file is logged and
        /// does not stop the loop over the remaining files.
        /// </summary>
        internal override void  DeserializeFromCacheFilesAddToWorkItem()
        {
            foreach (string file in CacheUploadFileList.GetCacheFileList())
            {
                try
                {
                    // Entries in the list whose file has since disappeared are skipped.
                    if (!File.Exists(file))
                    {
                        continue;
                    }

                    // The cache files are encrypted, so they are read back with the matching
                    // encrypted deserializer.
                    ProxyModel.ProxyWorkObject proxyWorkObject = SerializationHelper.EncryptedFileToObject<ProxyModel.ProxyWorkObject>(file);

                    if (proxyWorkObject != null)
                    {
                        // An offline job the offline manager no longer knows is discarded, and its
                        // cache file is deleted so it is not reloaded.
                        if (proxyWorkObject.IsOfflineJob && !_offlineJobsManager.IsOfflineJob(proxyWorkObject.JobUuid))
                        {
                            // A failed delete is ignored. The file then stays on disk and is
                            // checked again on the next reload.
                            try {File.Delete(file);}catch{}

                            continue;
                        }

                        // The work item is added before the log line below, so a failure while
                        // formatting the message cannot undo the add.
                        ServiceFactory.GetWorkItemManager().AddWorkItem(proxyWorkObject);

                        try
                        {
                            _logger.Loging(string.Format("[UploadCache] De-serialize succeed from upload cache file '{0}'. \n" +
                                "WorkItem.JobUUid: {1}, \nWorkItem.WorkID: {2}, \nSerialNumber: {3}.",
                                file,
                                proxyWorkObject.JobUuid,
                                proxyWorkObject.WorkID.WorkID,
                                proxyWorkObject.JobSummary.SerialNumber), LogLevel.Debug);
                        }
                        catch{}
                    }
                }
                catch (Exception e)
                {
                    // Logs the exception, its stack trace and the file path at error level, then
                    // moves on to the next file.
                    _logger.Loging(string.Format("[UploadCache] Failed to De-serialize from upload cache file '{2}'. Inner exception:\n  {0}\n {1}", e.ToString(), e.StackTrace, file), LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// The Proxy Main Thread .Will start Dispatcher thread Polling thread 
        /// and Service Host Thread.
        /// </summary>
        protected void ProxyMainThread()
        {
            // Any exception during startup is logged and triggers Stop, which tears down whatever
            // was started up to that point.
            try
            {
                // Must run first, because it creates _proxyController, which the dispatcher and
                // polling threads need.
                ProxyModeInital();

                // The GUI manager's lists are initialized before any dispatcher thread starts.
                _guiManager.ListInit();

                // Start Event Dispatcher     
                _dispatcherThread = ExecutorUtility.StartExecutorThread("Job Dispatcher", _proxyController.DispatchExecutor, _logger);

                // ExecutorUtility decides from the configured connection methods whether offline
                // programming applies. When it does not, the offline dispatcher is never started.
                if(ExecutorUtility.CheckForSupportingOfflineProgramming(AppConfiguration.ConnectionMethods))
                {
                    _offlineJobDispatcherThread = ExecutorUtility.StartExecutorThread("Offline Job Dispatcher", OfflineJobDispatchExecutor, _logger);
                }

                // Start JobPolling thread
                _pollingThread = ExecutorUtility.StartExecutorThread("Job Polling", _proxyController.PollingJobExecutor, _logger);             

                //Start GUI Host
                _GUIHostThread = ExecutorUtility.StartExecutorThread("GUI Host", _guiServiceHost.ExecuteService, _logger);

                // The radio presence checker and the Astro firmware download manager exist only in
                // protocol node mode.
                if (AppConfiguration.PNMode == PNMode.ProtocolNodeMode)
                {
                    _checkRadioIsPresentThread = ExecutorUtility.StartExecutorThread("OTAP Radio Checking", CheckRadioIsPresentHandler, _logger);

                    // The firmware download manager starts only when PN, GDG and PM names are all
                    // configured to something other than NONE.
                    if (AppConfiguration.PNName != RMDeviceMontior.NONE &&
                        AppConfiguration.GDGName != RMDeviceMontior.NONE &&
                        AppConfiguration.PMName != RMDeviceMontior.NONE)
                    {
                        _astroFirmwareDownloadManagerFactory.CreateAstroFirmwareDownloadManager().Start();

                    }
                }                
            }
            catch (Exception e)
            {
                // The full exception text is logged before shutdown.
                _logger.Loging(e.ToString(), LogLevel.Error);
                Stop();
            }
        }

        /// <summary>
        ///  Perform Initial check when the Proxy starts. 
        /// </summary>
        private void ProxyInitalCheck()
        {
             // Logs the configuration at startup: server host type, PAC type, connection methods
             // as flag names, PN mode and PN name.
             _logger.Loging("App settings: " +
                AppConfiguration.ServerHostType.ToString() + " | " +
                AppConfiguration.PACsType.ToString() + " | " +
                ((ConnectionMethod)AppConfiguration.ConnectionMethods).ToString() + " | " +
                AppConfiguration.PNMode.ToString() + " | " +
                AppConfiguration.PNName, LogLevel.Debug);
            
            _logger.Loging("Settings: PAC = " + AppConfiguration.PACsType.ToString() +
                " | Connection = " + ((ConnectionMethod)AppConfiguration.ConnectionMethods).ToString(), LogLevel.Info);

            // The proxy folder and its backup folder are created before the job cache folders that
            // are built inside them.
            EnvironmentHelper.CreateProxyFolder();
            EnvironmentHelper.InitBackupFolder(EnvironmentHelper.ProxyFolder, _logger);

            // The job cache folder is ProxyFilesFolderPath under the proxy folder. If the
            // configured path is absolute, Path.Combine returns it as it is.
            string jobCacheDirPath = Path.Combine(EnvironmentHelper.ProxyFolder, AppConfiguration.ProxyFilesFolderPath);

            if (!Directory.Exists(jobCacheDirPath))
            {
                _logger.Loging(string.Format("Create Proxy Folder({0}) while it dosen't exsit.", jobCacheDirPath), LogLevel.Debug);
                Directory.CreateDirectory(jobCacheDirPath);
            }

            // The PBA folder is nested inside the job cache folder. Directory.CreateDirectory also
            // creates any missing parent folders.
            string pbaFileDirPath = Path.Combine(EnvironmentHelper.ProxyFolder, AppConfiguration.ProxyFilesFolderPath, AppConfiguration.PbaFileFolderPath);

            if (!Directory.Exists(pbaFileDirPath))
            {
                _logger.Loging(string.Format("Create PBA Folder({0}) while it dosen't exsit.", pbaFileDirPath), LogLevel.Debug);
                Directory.CreateDirectory(pbaFileDirPath);
            }
        }

        /// <summary>
        /// Triggered before proxy closes to perform closure related tasks.
        /// </summary>
        private void ProxyPrepareTerminal()
        { 
            // Only the GUI service host is stopped here. Stop calls this before aborting the
            // worker threads.
            _guiServiceHost.StopService();
        }
        
        /// <summary>
        /// Performs closure tasks.
        ///  1. Close PN if it is not closed.
        ///  </summary>
        private void ProxyTerminal()
        {
            // ClosePN needs _deviceService, so it must run before the field is cleared below.
            ClosePN();

            // Clearing the field makes a second Stop call skip stopping the device service again.
            if (_deviceService != null)
            {
                _deviceService.Stop();
                _deviceService = null;
            }
        }

        private void ProxyModeInital()
        {
            // The controller receives this manager and the shared service factory. Its dispatch
            // and polling loops then run on threads started by ProxyMainThread.
            _proxyController = new ControllerManager(ServiceFactory, this, _executorJobService, _logger);
            // The same ClosePN used at shutdown also runs here, so the PN is closed before any
            // dispatching begins.
            ClosePN();           
        }

        private void ClosePN()
        {
            // Acts only when UHF Bluetooth is supported and protocol node mode is configured. In
            // every other setup this does nothing.
            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.UHFBluetooth) &&
                AppConfiguration.PNMode == PNMode.ProtocolNodeMode)
            {
                if (_deviceService != null)
                {
                    _logger.Loging("Close PN", LogLevel.Debug);
                    _deviceService.ClosePN();
                }
            }
        }

        /// <summary>
        /// Process Prepare radio Event.
        /// </summary>
        /// <param name="jobCreatedEvent">Parameter <see cref="IEventObject">jobCreatedEvent</see></param>
        private void ProcessNewDPJobs(IEventObject jobCreatedEvent)
        {
            // EventArgs may hold a single JobSummary or a List<JobSummary>. Any other value leaves
            // the list null, and nothing is handled.
            List<JobSummary> jobSummaryList = null; 

            if (jobCreatedEvent.eventEntry.EventArgs is JobSummary)
            {
                jobSummaryList = new List<JobSummary>() { jobCreatedEvent.eventEntry.EventArgs as JobSummary };
            }
            else if (jobCreatedEvent.eventEntry.EventArgs is List<JobSummary>)
            {
                jobSummaryList = jobCreatedEvent.eventEntry.EventArgs as List<JobSummary>;
            }

            if (jobSummaryList != null && jobSummaryList.Count > 0)
            {
               HandleJobSummaryListFromServer(jobSummaryList); 
            }            
        }

        /// <summary>
        /// For each job, locally attached transports (USB, Wi-Fi, and Bluetooth for SRO jobs) are
        /// tried first in that order; when one yields a work item the job is done, otherwise over
        /// the air, UHF Bluetooth and Ethernet are tried.
        /// </summary>
        private void HandleJobSummaryListFromServer(List<JobSummary> jobSummaryList)
        {
            // Both locals are declared outside the loop and reassigned as each job is handled.
            IDeviceBase radio = null;

            DeviceInfo deviceInfo = null;

            if (jobSummaryList == null)
            {
                return;
            }

            _logger.Loging(string.Format("Start to handle job list, job count: {0}", jobSummaryList.Count), LogLevel.Debug);
            foreach (JobSummary job in jobSummaryList)
            {
                _logger.Loging("New PUSHed job: ID:" + job.DeviceID + " ConnectionMethod: " + job.ConnectionMethod.ToString(), LogLevel.Debug);
                 // Jobs compatible with USB try the locally attached transports first.
                 if (ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.USB, job.ConnectionMethod))
                {
                    // The candidate order is USB, then Wi-Fi, then LF Bluetooth for SRO jobs, and
                    // each is added only when supported.
                    List<ConnectionMethod> btConnectionMethodList = new List<ConnectionMethod>();
                    if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.USB))
                    {
                        btConnectionMethodList.Add(ConnectionMethod.USB);
                    }

                    if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.WIFI))
                    {
                        btConnectionMethodList.Add(ConnectionMethod.WIFI);
                    }

                    // SRO jobs may also run over Bluetooth.
                    if (job.IsSROJob.HasValue)
                    {
                        if (job.IsSROJob.Value && ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.LFBluetooth))
                        {
                            btConnectionMethodList.Add(ConnectionMethod.LFBluetooth);
                        }
                    }

                    bool isWorkItemCreatedForDevice = false;

                    // The first transport on which the device service knows the device ID decides
                    // the outcome. Either a new work item is created or an existing one is found,
                    // and the search stops there.
                    foreach (ConnectionMethod workItemConnectionMethod in btConnectionMethodList)
                    {
                        deviceInfo = _deviceService.GetDeviceInfo(workItemConnectionMethod, job.DeviceID);

                        if (deviceInfo != null)
                        {
                            // The key combines the connection method and the device ID. This keeps
                            // a device that is already being worked from getting a second work
                            // item on the same transport.
                            bool isWorkItemCreated = _dpWorkItemManager.HasWorkItemForDevice(DPWorkItemManager.GetUniqueKey(workItemConnectionMethod, job.DeviceID));

                            if (!isWorkItemCreated)
                            {
                                // The radio is built from the live device info, not from the job
                                // summary.
                                radio = _deviceFactory.CreateRadioFromScratch(deviceInfo.RadioID,
                                                                              deviceInfo.SerialNumber,
                                                                              workItemConnectionMethod,
                                                                              null,
                                                                              deviceInfo.SoftwareVersion);

                                _dpWorkItemFactory.CreateWorkItemFromJobSummary(_dpServerAccessor,
                                                                                workItemConnectionMethod,
                                                                                job,
                                                                                radio,
                                                                                deviceInfo);
                                isWorkItemCreatedForDevice = true;
                                break;
                            }
                            else
                            {
                                _logger.Loging("Work Item was created for " + job.DeviceID + " : " + workItemConnectionMethod.ToString(), LogLevel.Debug);
                                isWorkItemCreatedForDevice = true;
                                break;
                            }
                        }                       
                    }

                    // When no local device was found for an SRO job, failure is reported only if
                    // the job's host name exactly matches this machine's name. For example,
                    // HostName "PC1" on machine "PC1" reports CC_DeviceCommunicationFailure, while
                    // any other host name reports nothing from here.
                    if (!isWorkItemCreatedForDevice && job.IsSROJob.GetValueOrDefault())
                    {
                        if(String.Compare(job.HostName, Environment.MachineName ) == 0)
                        {                        
                            ((IExecutorJobService)_dpServerAccessor).JobFailed(job.JobUuid, CommonErrorCode.CC_DeviceCommunicationFailure);                            
                        }
                    }


                    // A job that got a work item here skips the over-the-air, UHF Bluetooth and
                    // Ethernet checks below, so one job never gets two work items.
                    if (isWorkItemCreatedForDevice)
                    {
                        continue;
                    }
                }
                 
                // The UHF Bluetooth, OTAP and Ethernet checks below are each evaluated on their
                // own. A work item is created for every one the job is compatible with and this
                // proxy supports.
                if (ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.UHFBluetooth, job.ConnectionMethod))
                {
                    if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.UHFBluetooth))
                    {
                        radio = _deviceFactory.CreateRadioFromJobSummary(ConnectionMethod.UHFBluetooth, job);
                        if (radio != null)
                        {
                            _dpWorkItemFactory.CreateWorkItemFromJobSummary(_dpServerAccessor, ConnectionMethod.UHFBluetooth, job, radio, deviceInfo);
                        }
                    }
                }

                // OTAP is skipped when a work item already exists under the OTAP key for this
                // device ID. Its work item is created with no device info.
                if (ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.OTAP, job.ConnectionMethod))
                {
                    if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.OTAP) &&
                        !_dpWorkItemManager.HasWorkItemForDevice(DPWorkItemManager.GetUniqueKey(ConnectionMethod.OTAP, job.DeviceID)))
                    {
                        radio = _deviceFactory.CreateRadioFromJobSummary(ConnectionMethod.OTAP, job);
                        if (radio != null)
                        {
                            _dpWorkItemFactory.CreateWorkItemFromJobSummary(_dpServerAccessor, ConnectionMethod.OTAP, job, radio, null);
                        }
                    }
                }

                // A work item is created whenever the factory can build a radio from the job
                // summary.
                if (ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.ETHERNET, job.ConnectionMethod))
                {
                    if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.ETHERNET))
                    {
                        radio = _deviceFactory.CreateRadioFromJobSummary(ConnectionMethod.ETHERNET, job);
                        if (radio != null)
                        {
                            _dpWorkItemFactory.CreateWorkItemFromJobSummary(_dpServerAccessor, ConnectionMethod.ETHERNET, job, radio, deviceInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attached devices go through the same path as devices found when the server connects: an
        /// offline work object if one applies, otherwise a new ready work item.
        /// </summary>
        internal void OnDeviceAttached(DeviceInfo devInfo)
        {
            AddWorkItemFromDevice(devInfo);
        }


        /// <summary>
        /// Every queued proxy work item with the detached radio's serial number is ended as lost;
        /// errors go to the trace log and are not rethrown.
        /// </summary>
        internal void OnDeviceDetached(DeviceInfo devInfo)
        {
            try
            {
                // Stored work items are matched by serial number only, so the transport of the
                // detach event does not matter.
                _dpWorkItemManager.AbortQueuedWorkItemsOfDevice(devInfo.SerialNumber);
            }
            catch
            {
                string message = String.Format("error in removing proxy object for serial number:{0}", devInfo.SerialNumber);
                TraceLogger.Instance.WriteInfo(message);
            }
        }

        /// <summary>
        /// Maps configured connection methods to device connection types. LF Bluetooth is matched
        /// against CWBluetooth. OTAP and Ethernet never match here, so device events on those types
        /// are only logged.
        /// </summary>
        internal bool IsConnectionTypeSupported(DeviceInfo devInfo)
        {
            bool isConnectionTypeSupported = false;
            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.USB) && 
                (devInfo.ConnectionInfo.ConnectionType == ConnectionType.USB))
            {
                isConnectionTypeSupported = true;
            }

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.WIFI) &&
                devInfo.ConnectionInfo.ConnectionType == ConnectionType.WIFI)
            {
                isConnectionTypeSupported = true;
            }

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.LFBluetooth) &&
                devInfo.ConnectionInfo.ConnectionType == ConnectionType.CWBluetooth)
            {
                isConnectionTypeSupported = true;
            }

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.UHFBluetooth) &&
                devInfo.ConnectionInfo.ConnectionType == ConnectionType.UHFBluetooth)
            {
                isConnectionTypeSupported = true;
            }

            return isConnectionTypeSupported;
        }

        private void OnDeviceEvent(CCCDeviceEventArgs evtArgs)
        {
            // Blocks until the constructor has set _createdEvent. Events raised by the device
            // service during construction therefore wait for every field to be assigned.
            _createdEvent.WaitOne();
            
            string message = string.Format("CCC event triggered, event type: {0}   Device Info: RadioID: {1}; Serial number: {2}; IPAddress: {3}", evtArgs.EvtType, evtArgs.DevInfo.RadioID, evtArgs.DevInfo.SerialNumber, evtArgs.DevInfo.MasterHostNameOrAddress);
            _logger.Loging(message, LogLevel.Debug);

            // Event types other than Attached and Detached fall through the switch and return
            // without any action.
            if (IsConnectionTypeSupported(evtArgs.DevInfo))
            {
                switch (evtArgs.EvtType)
                {
                    case CCCDeviceEventType.Attached:
                        OnDeviceAttached(evtArgs.DevInfo);
                        break;

                    case CCCDeviceEventType.Detached:
                        OnDeviceDetached(evtArgs.DevInfo);
                        break;
                }
                return;
            }           
            // Logged at debug level only; the event is otherwise dropped.
            _logger.Loging(string.Format("Connection type {0} not supported", evtArgs.DevInfo.ConnectionInfo.ConnectionType), LogLevel.Debug);
        }

        private void AddWorkItemFromDevice(DeviceInfo info)
        {
            // A null device info is ignored.
            if (info != null)
            {
                ProxyWorkObject proxyWorkObject;
                // The device object is built before the offline check because both branches below
                // need it.
                IDeviceBase device = _deviceFactory.CreateRadioFromDeviceInfo(info);

                // A matching offline work object takes priority over creating a fresh work item.
                if (_offlineJobsManager.TryGetOfflineWorkObject(device, info, out proxyWorkObject))
                {
                    _dpWorkItemManager.AddWorkItem(proxyWorkObject);
                }
                else
                {
                    // A fresh item is marked ready and waiting for dispatch. Its programming type
                    // is converted from the device's connection type.
                    WorkItemCreationArgs creationArgs = new WorkItemCreationArgs
                    {
                        ConnMethod = info.ConnectionInfo.ConnectionType.ToProgrammingType(),
                        Device = device,
                        DeviceInfo = info,
                        WorkStatus = WorkStatus.WaitingForDispatch,
                        Ready = true
                    };
                    _dpWorkItemManager.AddDPWorkItemForDevice(creationArgs);

                }

            }
        }

        public override void OnServerConnected()
        {
            _logger.Loging("Server connected event triggered", LogLevel.Debug);

            // The GUI is told that the server is up before cached offline jobs are pruned and the
            // base class handles the connection.
            _guiClientManager.NotifyMonitorRMStatus(true);
            _offlineJobsManager.RemoveUnnecessaryJobs();

            base.OnServerConnected();

            // Runs after the base handler. It scans every connected device so that radios plugged
            // in before the server connected also get work items.
            CheckIfAnyDeviceHaveBeenPluggedInToUsbBeforeServerStart();

        }

        public override void OnServerDisConnected()
        {
            // The GUI is told that the server is down before the reconnect warning is logged.
            _guiClientManager.NotifyMonitorRMStatus(false);

            _logger.Loging("Unable to connect to RM Server. Will attempt to reconnect again after one minute.", LogLevel.Warning);

            //Whether connection is lost or not, try offline scan after every 60 seconds once.
            Globals.OfflineJobDispatcher.Set();


            base.OnServerDisConnected();

        }

        /// <summary>
        /// Check Radio Is Present
        /// </summary>
        private void CheckRadioIsPresentHandler()
        {
            // Repeats until shutdown. Each pass checks all buffered PN work items and then waits
            // up to 60 seconds, or less if CheckRadioPresenceEvent is signaled.
            while (!Globals.bNormalExit)
            {
                try
                {
                    List<IWorkObject> workItemList = ((IDPWorkItemManager)ServiceFactory.GetWorkItemManager()).GetBufferedPNWorkList();

                    if (workItemList != null && workItemList.Count > 0)
                    {
                        _logger.Loging(string.Format("Checking for presence on {0} radios.", workItemList.Count), LogLevel.Debug);
                        foreach (IWorkObject workItem in workItemList)
                        {
                            ProxyWorkObject proxyWorkObject = workItem as ProxyWorkObject;
                            string radioAltIDString = "";

                            _logger.Loging("Start to check presence for Radio ID: " + proxyWorkObject.LinkedDevice.RadioID, LogLevel.Debug);

                            // Asks the device service, through the configured PN name, whether the
                            // radio is present. When it is, an alternate ID is returned through
                            // radioAltIDString.
                            if (_deviceService.IsRadioPresent(AppConfiguration.PNName, proxyWorkObject.LinkedDevice.RadioID, out radioAltIDString))
                            {                                
                                // A present radio with an empty alternate ID is not made ready and
                                // is checked again on the next pass.
                                if (!string.IsNullOrEmpty(radioAltIDString))
                                {
                                    string message = string.Format("A Wireless device detected. Device RadioID: [ {0} ] Device ID: [ {1} ] Device UniqueAddress: [ {2} ]",
                                        proxyWorkObject.LinkedDevice.RadioID,
                                        proxyWorkObject.LinkedDevice.DeviceID,
                                        radioAltIDString);

                                    _logger.Loging(message, LogLevel.Debug);

                                    // The logic ID and the attached flag are updated only when the
                                    // work item manager actually switches the item to ready.
                                    if (((IDPWorkItemManager)ServiceFactory.GetWorkItemManager()).SetPNWorkItemToReady(workItem))
                                    {
                                        proxyWorkObject.LinkedDevice.RadioIdentific.LogicID = radioAltIDString;

                                        proxyWorkObject.LinkedDevice.IsAttached = true;
                                    }
                                }
                                else
                                {
                                    _logger.Loging("Radio reported as present by PN, but IP Address received for radio is null or empty. Will retry again later. Radio SerialNumber: " +
                                        proxyWorkObject.LinkedDevice.SerialNumber + " Radio ID: " + proxyWorkObject.LinkedDevice.RadioID, LogLevel.Debug);
                                }
                            }
                            else
                            {
                                _logger.Loging("Radio ID: " + proxyWorkObject.LinkedDevice.RadioID + " is not present. Will try again later.", LogLevel.Debug);
                            }
                        }
                    }

                    _logger.Loging("No radio waiting for presence check, continue to wait......", LogLevel.Debug);
                    Globals.CheckRadioPresenceEvent.WaitOne(60000);
                    _logger.Loging("Check Radio Presence thread  waked up...", LogLevel.Debug);

                    // Checked right after waking so that a signal from Stop ends the loop without
                    // another presence pass.
                    if (Globals.bNormalExit)
                    {
                        break;
                    }
                }
                catch (ArgumentException e)
                {
                    _logger.Loging(e.Message, LogLevel.Error);
                    Globals.CheckRadioPresenceEvent.WaitOne(60000);
                }
                catch
                {
                    _logger.Loging("Unknown exception inside the thread of querying radio from PN server.", LogLevel.Debug);
                    Globals.CheckRadioPresenceEvent.WaitOne(60000);
                }
            }
        }
        /// <summary>
        /// Each time the offline dispatcher event is signaled, this drains all available offline
        /// work. It stops when GetAnOfflineWork returns null or something that is not a
        /// ProxyWorkObject.
        /// </summary>
        public void OfflineJobDispatchExecutor()
        {
            while (true)
            {
                Globals.OfflineJobDispatcher.WaitOne();                

                // Returns only after a wake-up with bNormalExit set, which is how Stop ends this
                // thread.
                if (Globals.bNormalExit)
                {
                    return;
                }
                else
                {
                    ProxyWorkObject proxyWorkObject;
                    while ((proxyWorkObject = ((IDPWorkItemManager)ServiceFactory.GetWorkItemManager()).GetAnOfflineWork() as ProxyWorkObject) != null)
                    {
                        String message = "Get a new work item, do it. Work GUID: [ " + proxyWorkObject.WorkID.WorkID + " ] Work Status: [ " + proxyWorkObject.WorkStatus.ToString() + " ]";
                        _logger.Loging(message, LogLevel.Debug);
                        // A new processor is created from the service factory for each offline
                        // work item, and that item is executed on it.
                        ServiceFactory.CreateProcessService().CreateProcessorAndExecuteWorkItem(proxyWorkObject);
                    }
                }
            }
        }

        /// <summary>
        /// Despite the name, devices of every connection type are listed, and each is passed to
        /// AddWorkItemFromDevice.
        /// </summary>
        private void CheckIfAnyDeviceHaveBeenPluggedInToUsbBeforeServerStart()
        {
            foreach (DeviceInfo info in _deviceService.ListConnectedDevices(ConnectionType.ALL))
            {
                this.AddWorkItemFromDevice(info);                
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose only releases _createdEvent. Threads and services are shut down separately by
        /// Stop.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);           
            GC.SuppressFinalize(this);
        }      

        protected virtual void Dispose(bool disposing)
        {
            // The wait handle is closed only on an explicit Dispose, not from a finalizer.
            if(disposing)
            {
                _createdEvent.Close();
            }            
        }
        #endregion
    }
}
