/*
 * Runs the control loops for an IAppManager. The constructor connects to the server and starts an
 * event-dispatch thread, and the caller runs DispatchExecutor and PollingJobExecutor on their own
 * threads. All three loops block on wait handles in Globals and leave only once
 * Globals.bNormalExit is set and their handle is signaled or times out. Server connect and
 * disconnect notifications are passed on to the app manager.
 */
using System;
using System.Threading;
using Pritatro.Common.CommonCore;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.CommonController
{
    class ControllerManager
    {
        private readonly IServiceFactory _serviceFactory;
        private readonly IAppManager _appManager;

        private Thread EventArrivedDispatcherThread;

        private readonly IExecutorJobService _serverAccessor;

        private readonly ICommonLog _logger;

        long PollingCounter;


        public ControllerManager(IServiceFactory serviceFactory, IAppManager appManager,
            IExecutorJobService serverAccessor, ICommonLog logger)
        {
            _serviceFactory = serviceFactory;
            _appManager = appManager;
            _serverAccessor = serverAccessor;
            _logger = logger;

            // A fresh client UUID is generated for each construction, replacing any earlier value
            // in Globals.
            Globals.clientUUID = Guid.NewGuid().ToString();
            // The handler is subscribed before Connect, so a notification raised during Connect
            // already reaches OnServerConnetEvent.
            _serverAccessor.ServerConnectEventHandler += OnServerConnetEvent;
            _serverAccessor.Connect();
            EventArrivedDispatcherThread = ExecutorUtility.StartExecutorThread("Event Handling",
                EventArrivedDispatcherHandler, logger);
        }

        public void PollingJobExecutor()
        {
            while (true)
            {
                try
                {
                    // Waits at most 60 seconds. If the event was signaled, the counter resets to
                    // 0, so the next PullingJobs call gets 0, which CruncherManager treats as due
                    // (0 % 3 == 0). After a timeout the counter keeps climbing: 1, 2, 3 and so on.
                    if (Globals.PollingAwakeEvent.WaitOne(60*1000))
                    {
                        PollingCounter = 0;
                        _logger.Loging("Received a waited event", LogLevel.Debug);
                    }

                    if (Globals.bNormalExit)
                        break;

                    // A null connection state counts as disconnected, and the counter advances
                    // only while connected.
                    if (Globals.bRMServerConnected.GetValueOrDefault())
                    {
                        _logger.Loging("Server is connected while polling job", LogLevel.Debug);
                        _appManager.PullingJobs(PollingCounter++);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the loop retries on the next wait.
                    _logger.Loging(string.Format("PollingJobExecutor got an exception. {0}", ex),
                        LogLevel.Error);
                }
            }
        }

        public void DispatchExecutor()
        {
            while (true)
            {
                try
                {
                    // Cache files are checked again on every pass, not only on connect.
                    _appManager.RecoverCacheJob();
                    var workList=_serviceFactory.GetWorkItemManager().GetWorkItemListToDispatcher();
                    foreach (var workItem in workList)
                    {
                        _appManager.ExecuteOneWorkItem(workItem);
                    }
                    // Blocks with no timeout until executeResourceEvent is set. The exit flag is
                    // checked only after waking, so Stop must signal this event.
                    Globals.executeResourceEvent.WaitOne();
                    if (Globals.bNormalExit)
                        break;
                }
                catch (Exception ex)
                {
                    _logger.Loging("DispatchExecutor got an exception: " + ex.StackTrace,LogLevel.Error);
                }
            }
        }

        void OnServerConnetEvent(object sender, ServerConnectEventArgs e)
        {
            if (e.ServerConnected)
            {
                _appManager.OnServerConnected();
            }
            else
            {
                _appManager.OnServerDisConnected();
            }
        }

        /// <summary>
        /// Queued events are handled back to back through continue, and the loop waits only once
        /// the queue is empty. Any exception, including the one CruncherManager throws for an
        /// unknown action, is swallowed and the loop starts over.
        /// </summary>
        void EventArrivedDispatcherHandler()
        {
            while (true)
            {
                try
                {
                    var oneEvent = ServerEventsManager.Instance.PullEvent();

                    if (oneEvent != null)
                    {
                        _appManager.EventArrivedHandler(oneEvent);
                        continue;
                    }

                    _logger.Loging("No server events, so event dispatcher starts to wait......", LogLevel.Trace);
                    Globals.eventArrivedDispatcher.WaitOne(60*1000);
                    _logger.Loging("Event dispatcher waked up...", LogLevel.Debug);

                    if (Globals.bNormalExit)
                        break;
                }
                catch
                {
                    continue;
                }
            }
        }
    }
}
