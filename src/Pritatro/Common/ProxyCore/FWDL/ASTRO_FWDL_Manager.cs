/*
 * Launches the ASTRO firmware download workers from collaborators supplied to the constructor.
 * Start runs a GDS monitor thread, a GDS job listener thread, an XCMP codeplug job thread and the
 * processing started by AstroFWDLPnRadioListManager. Before the listener thread exists, it reloads
 * active firmware jobs reported through the DP server into GdsJobsQueue and has GdsJobListManager
 * recreate them.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.JobServiceAccessor;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public class ASTRO_FWDL_Manager
    {
        Thread GdsJobAddRemoveRadioThread;
        Thread GdsMonitorThread;
        Thread CodeplugXcmpJobHandlerThread;
        ASTRO_FWDL_Listener listener;
        ASTRO_GDS_Monitor monitor;
        IDeviceService _deviceService;
        IServiceFactory _serviceFactory;
        AstroFWDLPnRadioListManager pnManager;
        ASTRO_FWDL_XCMPManager xcmpListener;
        IDPServerAccessor _serverAccessor;
        private readonly DPWorkItemFactory _dpWorkItemFactory;
        private readonly GdsJobListManager _gdsJobListManager;
        private readonly ICommonLog _logger;

        public ASTRO_FWDL_Manager(IDeviceService deviceService, IServiceFactory serviceFactory, IDPServerAccessor serverAccessor, DPWorkItemFactory dpWorkItemFactory, GdsJobListManager gdsJobListManager, AstroFWDLPnRadioListManager astroFwdlPnRadioListManager, ASTRO_FWDL_XCMPManager astroFwdlXcmpManager, 
            ASTRO_GDS_Monitor astroGdsMonitor, ASTRO_FWDL_Listener astroFwdlListener, ICommonLog logger)
        {
            _deviceService = deviceService;
            _serviceFactory = serviceFactory;
            _serverAccessor = serverAccessor;
            pnManager = astroFwdlPnRadioListManager;
            xcmpListener = astroFwdlXcmpManager;
            monitor = astroGdsMonitor;
            _dpWorkItemFactory = dpWorkItemFactory;
            _gdsJobListManager = gdsJobListManager;
            listener = astroFwdlListener;
            _logger = logger;
        }

        public void Start()
        {
            try
            {
                GdsJobListManager gdsJobListManager = _gdsJobListManager;
                // ServicePointManager is process-wide, so this protocol setting also applies to
                // HTTPS calls outside this manager that rely on it.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                // Without a job list manager, no worker is started and Start returns silently.
                if (gdsJobListManager != null)
                {
                    GdsMonitorThread = ExecutorUtility.StartExecutorThread("GDS Monitor", new ThreadStart(monitor.GdsMonitorHandler), _logger);
                    // Runs synchronously between the monitor and listener starts, so orphaned jobs
                    // are already tracked and recreated before the listener begins consuming new
                    // requests.
                    QueryAndHandleActiveFwdlRunningJobs();
                    GdsJobAddRemoveRadioThread = ExecutorUtility.StartExecutorThread("GDS Job Handling", new ThreadStart(listener.GdsJobAddRemoveRadioHandler), _logger);
                    CodeplugXcmpJobHandlerThread = ExecutorUtility.StartExecutorThread("FWDL XCMP Cmd", new ThreadStart(xcmpListener.GdsFWDLXcmpCodepugJobHandler), _logger);
                    pnManager.StartPnRadioListProcessing();
                }
            }
            catch (Exception)
            {
                // The exception is logged without its details and is not rethrown; threads started
                // before the failure keep running.
                _logger.Loging(string.Format("FWDL : Exception occurred when starting Firmware download manager."), LogLevel.ERROR);
            }
        }

        public void QueryAndHandleActiveFwdlRunningJobs()
        {
            // Starts empty, so when the DP server connection type is not supported the count check
            // below simply skips recovery.
            var proxyWorkObjectsForOrphantFwdlActiveJobs = new List<ProxyWorkObject>();

            if (ConfigUtilities.IsConnectionTypeSupported(ConnectionMethod.DPServer))
            {
                proxyWorkObjectsForOrphantFwdlActiveJobs = _dpWorkItemFactory.CreateWorkItemForOrphantFwdlActiveJobs(_serverAccessor);
            }

            if(proxyWorkObjectsForOrphantFwdlActiveJobs.Count>0)
            {
                foreach (var eachWorkItem in proxyWorkObjectsForOrphantFwdlActiveJobs)
                {
                   // AddWorkItem replaces any tracked entry with the same stored serial, so a
                   // radio already present is not tracked twice.
                   GdsJobsQueue.AddWorkItem(eachWorkItem); 
                } 
                // Called once, with the whole list, after every item is tracked.
                _gdsJobListManager.ReCreateNewJob(proxyWorkObjectsForOrphantFwdlActiveJobs);
            }
        }
    }
}
