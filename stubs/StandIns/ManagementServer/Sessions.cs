using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;
using Pritatro.CommonCPS.ServerCallbackContract;

namespace StandIns.ManagementServer
{
    /// <summary>
    /// One client channel after OpenSession.
    /// </summary>
    public class Session
    {
        public string ClientUuid;
        public string SessionId;
        public ClientInfo Info;
        public bool IsMainChannel;
        public IServerCallback Callback;
        public ICommunicationObject Channel;

        /// <summary>
        /// Events waiting for the callback channel, which carries one at a time: Mono opens it on
        /// the first call, and a second call made meanwhile fails ("not at created state") and
        /// loses both the event and the session.
        /// </summary>
        public readonly Queue<ClientEventInfo> Pending = new Queue<ClientEventInfo>();
        public bool Sending;

        public bool IsJobProcessor
        {
            get { return Info is JPInfo || (Info != null && Info.ClientType == ClientType.JP); }
        }

        public string Name
        {
            get
            {
                string id = ClientUuid ?? "?";
                return (IsJobProcessor ? "JP " : "DP ") + (Info?.ClientId ?? "?") + "/" + id.Substring(0, Math.Min(8, id.Length)) + (IsMainChannel ? " main" : "");
            }
        }
    }

    /// <summary>
    /// The open sessions, and the server events pushed to them. Only the main channel of a client
    /// gets events: every channel's callback feeds the same queue in the program, so one copy is
    /// enough. Sessions are kept in the order they opened.
    /// </summary>
    public static class Sessions
    {
        private static readonly object sync = new object();
        private static readonly List<Session> sessions = new List<Session>();

        public static void Add(Session session)
        {
            lock (sync)
            {
                sessions.Add(session);
            }
            session.Channel.Closed += (s, e) => Remove(session, "closed");
            session.Channel.Faulted += (s, e) => Remove(session, "faulted");
            Log.Console("session opened: " + session.Name + " (" + Count() + " open)");
        }

        public static Session Find(string sessionId)
        {
            lock (sync)
            {
                return sessions.FirstOrDefault(s => s.SessionId == sessionId);
            }
        }

        public static void Remove(Session session, string why)
        {
            bool removed;
            lock (sync)
            {
                removed = sessions.Remove(session);
            }
            if (removed)
            {
                Log.Console("session " + why + ": " + session.Name + " (" + Count() + " open)");
            }
        }

        private static int Count()
        {
            lock (sync)
            {
                return sessions.Count;
            }
        }

        public static void CloseAll()
        {
            List<Session> all;
            lock (sync)
            {
                all = sessions.ToList();
            }
            foreach (var s in all)
            {
                try
                {
                    s.Channel.Abort();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sends one event to the main channel of every device programmer (forJobProcessor false)
        /// or job processor (true): queued per session and sent in order by one thread of that
        /// session, so a dead client cannot hold up the others.
        /// </summary>
        public static void Raise(bool forJobProcessor, ClientEventType type, object args, string what)
        {
            List<Session> targets;
            lock (sync)
            {
                // The newest main channel of each client: a client that reopened its main channel
                // may have left the old one open.
                targets = sessions.Where(s => s.IsMainChannel && s.IsJobProcessor == forJobProcessor)
                    .GroupBy(s => s.ClientUuid).Select(g => g.Last()).ToList();
            }
            // The event's name comes with what: aliased enum values print under any of their names.
            Log.Console("event " + (int)type + " " + what + " to " + targets.Count + " " + (forJobProcessor ? "job processor(s)" : "device programmer(s)"));
            foreach (var target in targets)
            {
                var info = new ClientEventInfo
                {
                    EventEntries = new List<EventEntry> { new EventEntry { EventType = type, EventArgs = args } }
                };
                var session = target;
                lock (session.Pending)
                {
                    session.Pending.Enqueue(info);
                    if (session.Sending)
                    {
                        continue;
                    }
                    session.Sending = true;
                }
                new Thread(() => Send(session)) { IsBackground = true }.Start();
            }
        }

        private static void Send(Session session)
        {
            while (true)
            {
                ClientEventInfo info;
                lock (session.Pending)
                {
                    if (session.Pending.Count == 0)
                    {
                        session.Sending = false;
                        return;
                    }
                    info = session.Pending.Dequeue();
                }
                try
                {
                    session.Callback.OnServerEvent(info);
                }
                catch (Exception e)
                {
                    Log.Console("event to " + session.Name + " failed: " + e.Message);
                    Remove(session, "lost");
                    lock (session.Pending)
                    {
                        session.Pending.Clear();
                        session.Sending = false;
                    }
                    return;
                }
            }
        }
    }
}
