/*
 * Keeps a master channel to the job server open and reports changes in its connection state.
 * Connect starts one background thread that checks the server and the channel under a static lock
 * shared by all instances, reconnects when the state is false and raises ServerConnectEventHandler
 * on each change. The thread repeats about every 60 seconds, or sooner when
 * ServerConnectionMonitorEvent is signalled. The key kettle list calls reuse the channel or reopen
 * it under the same lock. Faulted and Closed events of the channel lead to
 * ServiceClient_ClearConnection, which drops the client and wakes the monitor and the dispatcher
 * events.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonEntity;
using CommonUtility;
using Pritatro.Common.CommonLog;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using System.ServiceModel;


namespace Pritatro.Common.RMServer
{
	internal class ServerHelper
	{
		#region Variables

		private readonly RMServerUtility rmServer;

        /// <summary>
        /// Static, so every ServerHelper instance shares it; it guards rmClient and
        /// Globals.bRMServerConnected, and because C# locks are reentrant the helpers called from
        /// the monitor can take it again.
        /// </summary>
        private static readonly object lock_ServerConnectEvent = new object();

        private readonly IExecutorJobService _executorJobServiceAccessor;

		private RMClient rmClient;
        private readonly ICommonLog _logger;

        #endregion

        #region Init
        public ServerHelper(RMServerUtility rmServerUtility, IExecutorJobService executorJobServiceAccessor, ICommonLog logger)
		{
			rmServer = rmServerUtility;

            _executorJobServiceAccessor = executorJobServiceAccessor;
            _logger = logger;
        }

		public bool Connect()
		{
			StartThread_ServerConnectionMonitor();
            return true;
		}

		private void StartThread_ServerConnectionMonitor()
		{
			// A later call finds the field set and starts no second monitor thread.
			if (this.ServerConnectionMonitor == null)
				ServerConnectionMonitor = ExecutorUtility.StartExecutorThread("ServerConnectionMonitor", new ThreadStart(ServerConnectionMonitorExecutor), _logger);
		}

		System.Threading.Thread ServerConnectionMonitor;

		void ServerConnectionMonitorExecutor()
		{
			while (true)
			{
				// Shutdown is seen only at the top of a pass, so it can wait up to the 60 second
				// timeout unless the event is signalled.
				if (Globals.bNormalExit)
					break;
				try
				{
					lock (lock_ServerConnectEvent)
					{
						// The state is refreshed first; if it turned false, a reconnect is tried
						// in the same locked pass. Example: the state is true and the server test
						// fails, so false is reported; then a successful reconnect reports true.
						Monitor_And_Notify();
						
						if (Globals.bRMServerConnected == false)
						{
							Reconnect_And_Notify();
						}
					}
				}
				catch (Exception ex)
				{
					_logger.Loging("ServerConnectionMonitor got an exception: " + ex.Message, LogLevel.ERROR);
				}
				// ServiceClient_ClearConnection sets this event, so a reconnect is tried without
				// waiting the full 60000 ms.
				Globals.ServerConnectionMonitorEvent.WaitOne(60000);
			}
		}

		void Reconnect_And_Notify()
		{
			if(Globals.bRMServerConnected == false)
			{
				_logger.Loging("Trying to reconnect to Job Server...", LogLevel.DEBUG);
				Globals.bRMServerConnected = Connect2JobServer();
				// Only a successful reconnect notifies here; a failed attempt leaves the false
				// state already reported.
				if (Globals.bRMServerConnected == true)
				{
					OnServerConnectEvent(this, new ServerConnectEventArgs(true));
				}
			}
		}

		void Monitor_And_Notify()
		{
			bool? oldConnectionStatus = Globals.bRMServerConnected;

			// The && short-circuits, so the channel is not inspected when the server test fails.
			// Because the stored value is a bool?, a null state always counts as a change.
			Globals.bRMServerConnected = CheckServerAvailable() && IsChannelAvailable();

			if (oldConnectionStatus != Globals.bRMServerConnected)
				OnServerConnectEvent(this, new ServerConnectEventArgs(Globals.bRMServerConnected.Value));
		}

		private bool Connect2JobServer()
		{
			lock (lock_ServerConnectEvent)
			{
				try
				{
					rmClient = rmServer.OpenChannel(ChannelType.MasterChannel, "", "", "", 0, true, "");
					if (IsChannelAvailable())
					{
						_logger.Loging("Connect to Job Server is successful!", LogLevel.DEBUG);
						((ICommunicationObject)rmClient.Methods).Faulted += ServiceClient_ClearConnection;
						((ICommunicationObject)rmClient.Methods).Closed += ServiceClient_ClearConnection;
						return true;
					}
				}
				catch (Exception ex)
				{
					_logger.Loging("_connect2JobServer got an exception: " + ex.Message, LogLevel.ERROR);
					// Clearing the client makes IsChannelAvailable report false until a later
					// reconnect succeeds.
					rmClient = null;
				}
				return false;
			}
		}

        public event ServerConnectEvent ServerConnectEventHandler;

        private Thread lastNotifyThread;

        /// <summary>
        /// Each notification runs on its own thread, so the monitor, which holds the lock, is not
        /// blocked by handlers. Each new thread first joins the previous one, so handlers see the
        /// events in the order they were raised. For example, a true event waits until the handler
        /// for the preceding false event returns.
        /// </summary>
        private void OnServerConnectEvent(object sender, ServerConnectEventArgs args)
        {
            _logger.Loging(@"ServerHelper OnServerConnectEvent triggered", LogLevel.INFO);
            if (ServerConnectEventHandler != null)
            {
                // The previous thread is captured before lastNotifyThread is overwritten; clearing
                // it after the join releases the reference.
                var previous = lastNotifyThread;
                var thread = new Thread(() =>
                {
                    if (previous != null)
                        previous.Join();
                    previous = null;
                    try
                    {
                        ServerConnectEventHandler(sender, args);
                    }
                    catch (Exception ex)
                    {
                        _logger.Loging("Exception on callback OnServerConnectEvent - " + ex.Message, LogLevel.ERROR);
                    }
                });

                lastNotifyThread = thread;
                thread.Start();
            }
        }

        private bool IsChannelAvailable()
		{
			lock (lock_ServerConnectEvent)
			{
				if (rmClient != null)
				{
					if (rmClient.Channel != null &&
					   rmClient.Channel.State == CommunicationState.Opened)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool CheckServerAvailable()
		{
			lock (lock_ServerConnectEvent)
			{
				if (rmServer == null)
					return false;

                // On a failed test the connection is cleared inline, because a null sender takes
                // the synchronous clean-up path while the lock is already held.
                if (!_executorJobServiceAccessor.Testavailble())
				{
					ServiceClient_ClearConnection(null, null);
					return false;
				}
				return true;
			}
		}
        #endregion

        public List<KeyValuePair<int, long>> ListOTAPKeyKettle()
		{
			// The lock is held across KeepChannel and the call, so the pool-thread clean-up cannot
			// drop rmClient in between.
			lock (lock_ServerConnectEvent)
			{
				KeepChannel();
				return rmClient.Methods.ListOTAPKeyKettle();
			}
		}

		public Dictionary<string, string> ListPreSharedKeyKettle()
		{
			lock (lock_ServerConnectEvent)
			{
				KeepChannel();
				return rmClient.Methods.ListPreSharedKeyKettle();
			}
		}

		/// <summary>
		/// Another caller may have replaced the main channel (closing this RMClient) or reopened
		/// it after a failed reconnect left rmClient null, while the monitor finds the server
		/// available and does not reconnect: the current main channel is taken here.
		/// </summary>
		private void KeepChannel()
		{
			if (!IsChannelAvailable() && !Connect2JobServer())
			{
				throw new CommunicationException("No channel to the job server");
			}
		}

		/// <summary>
		/// A call with a non-null sender comes from a channel event and only queues the work; the
		/// queued work calls back with a null sender, which does the actual clean-up.
		/// </summary>
		private void ServiceClient_ClearConnection(object sender, EventArgs e)
		{
			// The channel raises Faulted and Closed while it holds its own lock, which a thread
			// holding lock_ServerConnectEvent may be waiting for: the clean-up of an event runs on
			// a pool thread.
			if (sender != null)
			{
				ThreadPool.QueueUserWorkItem(state =>
				{
					lock (lock_ServerConnectEvent)
					{
						// A late event of a channel that has been replaced meanwhile leaves the
						// new one, which is open, alone.
						if (rmClient != null && (rmClient.Methods == null || ((ICommunicationObject)rmClient.Methods).State != CommunicationState.Opened))
						{
							ServiceClient_ClearConnection(null, e);
						}
					}
				});
				return;
			}
			lock (lock_ServerConnectEvent)
			{
				try
				{
					// For a plain EventArgs, ToString gives the type name.
					string eventName = e == null ? "Unknown" : (e.ToString() ?? "Unknown");
					_logger.Loging("MainChannel disconnected because of " + eventName, LogLevel.INFO);

					if (rmClient != null)
					{
						// Methods is null when another caller has closed this client already.
						if (rmClient.Methods != null)
						{
							((ICommunicationObject)rmClient.Methods).Faulted -= ServiceClient_ClearConnection;
							((ICommunicationObject)rmClient.Methods).Closed -= ServiceClient_ClearConnection;
						}
						rmServer.CloseChannel(rmClient);
						rmClient = null;
						// Wakes the monitor so it reconnects at once.
						Globals.ServerConnectionMonitorEvent.Set();
					}
				}
				catch
				{
					// If the clean-up fails, closing is still attempted, but rmClient is not
					// cleared on this path.
					if (rmClient != null)
						rmServer.CloseChannel(rmClient);
				}
				finally
				{
					// These events are signalled even when there was no client to clear.
					Globals.OfflineJobDispatcher.Set();
					Globals.executeResourceEvent.Set();
				}
			}
		}
	}
}
