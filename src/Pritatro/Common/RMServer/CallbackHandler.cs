/*
 * Receives events pushed by the server over the WCF duplex channel and forwards them to the
 * process-wide event queue. OnServerEvent reads only the first entry of each event and wraps it in
 * an EventObject. It then maps the entry's event type to a job action, using a different mapping
 * for RM and JP hosts, and pushes the object to ServerEventsManager.Instance. Events with no
 * entries are dropped, as are all events once Globals.stopCommandReceived is set.
 */
using System;
using System.ServiceModel;
using System.Threading;
using Pritatro.CommonCPS.ServerCallbackContract;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonEntity;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// UseSynchronizationContext = false makes WCF run callbacks on its own worker threads instead
    /// of posting them to the context of the thread that opened the channel, so events still arrive
    /// while that thread is blocked or has no message loop.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class CallbackHandler : IServerCallback
    {
        public delegate void ServerEventHandler(ClientEventInfo e);

        /// <summary>
        /// ChannelManagement.Open sets this to the opening thread's context; OnServerEvent does not
        /// read it.
        /// </summary>
        public SynchronizationContext SynchronizationContext;

        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public CallbackHandler(AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        public ServerEventHandler CallbackMsgHandler { get; set; }

        public void OnServerEvent(ClientEventInfo e)
        {
            // A null or empty entry list ends the call before any logging, which also protects the
            // EventEntries[0] reads below; after a stop command nothing more is queued.
            if (e.EventEntries == null || e.EventEntries.Count <= 0 || Globals.stopCommandReceived == true)
            {
                return;
            }

            _logger.Loging("Received a Event from Server: " + e.EventEntries[0].EventType.ToString(), LogLevel.DEBUG);

            // Only entry 0 is handled; any further entries carried by the same event are ignored.
            var EventObject = new EventObject(e.EventEntries[0]);

            // A host type other than RM or JP neither maps nor pushes the event.
            if (_appConfiguration.ServerHostType == ServerHostType.RM)
            {
                // Event types not listed leave jobAction at whatever EventObject's constructor
                // set, but the event is still pushed.
                switch (EventObject.eventEntry.EventType)
                {
                    case ClientEventType.RM_EVENT_INSERT_JOB_ENTRY:
                    case ClientEventType.RM_EVENT_NEW_DELIVERY:
                    case ClientEventType.RM_EVENT_FORCE_JOB_RUN:
                        EventObject.jobAction = EventContent.RM_ENTRY_INSERTED;
                        break;

                    case ClientEventType.RM_EVENT_JOB_ENTRY_UPDATE:
                        EventObject.jobAction = EventContent.RM_ENTRY_UPDATED;
                        break;

                    case ClientEventType.RM_EVENT_JOB_ENTRY_DELETE:
                    case ClientEventType.RM_EVENT_JOB_ENTRY_REMOVE:
                        EventObject.jobAction = EventContent.RMENTRY_DELETED;
                        break;

                    case ClientEventType.RM_EVENT_SCHEDULER_STATUS:
                        EventObject.jobAction = EventContent.RM_EVENT_SCHEDULER_STATUS;
                        break;
                }

                ServerEventsManager.Instance.PushEvent(EventObject);
            }
            else if (_appConfiguration.ServerHostType == ServerHostType.JP)
            {
                // The JP mapping differs from RM: a job state change counts as an insert, an
                // update is treated as a delete, and the scheduler status event gets no action.
                switch (EventObject.eventEntry.EventType)
                {
                    case ClientEventType.RM_EVENT_INSERT_JOB_ENTRY:
                    case ClientEventType.RM_EVENT_NEW_DELIVERY:
                    case ClientEventType.RM_EVENT_JOB_STATE_CHANGE:
                    case ClientEventType.RM_EVENT_FORCE_JOB_RUN:
                        EventObject.jobAction = EventContent.RM_ENTRY_INSERTED;
                        break;

                    case ClientEventType.RM_EVENT_JOB_ENTRY_DELETE:
                    case ClientEventType.RM_EVENT_JOB_ENTRY_UPDATE:
                    case ClientEventType.RM_EVENT_JOB_ENTRY_REMOVE:
                        EventObject.jobAction = EventContent.RMENTRY_DELETED;
                        break;
                }

                ServerEventsManager.Instance.PushEvent(EventObject);
            }
        }

        public void OnRMServerEvent(ServerEventInfo e)
        {
        }
    }
}
