/*
 * Keeps the registered GUI clients by id and pushes item and status changes to them over their
 * callbacks. A client is registered through GUIManager, so its first message is the full item
 * list. After that, GUIManager's update methods call NotifyAllClients and the other broadcasts
 * also go through NotifyEach, which removes any client whose callback throws. A removal, whether
 * from a failed send, a closed channel in ClientInfo or a direct call, resumes pending works on
 * the work item manager when no client is left. Where both locks are taken, GUIManager's lock is
 * taken first and collectionLock second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonConfigFiles;

namespace Pritatro.Common.UIController
{
    public class GUIClientManager
    {
        /// <summary>
        /// Guarded by collectionLock in the add, remove, validity and snapshot paths.
        /// </summary>
        private readonly Dictionary<Guid, ClientInfo> regsterdClientDic = new Dictionary<Guid, ClientInfo>();
        private readonly object collectionLock = new object();
        /// <summary>
        /// Set only through WorkItemManager. While it is null, removing the last client resumes
        /// nothing.
        /// </summary>
        private IDPWorkItemManager workItemManager;
        /// <summary>
        /// The GUIManager is only resolved when AddClient first needs it. GUIManager in turn holds
        /// this manager.
        /// </summary>
        private readonly Lazy<GUIManager> _guiManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public GUIClientManager(Lazy<GUIManager> guiManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _guiManager = guiManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        public IDPWorkItemManager WorkItemManager
        {
            set
            {
                workItemManager = value;
            }
        }

        public void UpdateMasterStatus(MasterStatusInfo statusInfo)
        {
            // Uses the same failure handling as the other broadcasts, so a client that throws here
            // is also removed.
            NotifyEach(callback => callback.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(statusInfo)), "RM Device Monitor");
        }

        /// <summary>
        /// Calls send for every registered client, on a copy of the table taken under its lock.
        /// A failing client does not stop the others; it is removed.
        /// </summary>
        private void NotifyEach(Action<IGuiItemChangedCallbackContract> send, string clientName)
        {
            List<ClientInfo> clients;
            lock (this.collectionLock)
            {
                // The snapshot lets sends run outside collectionLock. RemoveClient, called on
                // failure, changes the table, and removing while enumerating the live Values would
                // throw InvalidOperationException.
                clients = this.regsterdClientDic.Values.ToList();
            }
            foreach (ClientInfo client in clients)
            {
                try
                {
                    // Read once into a local, because the channel handler can null the property at
                    // any moment.
                    IGuiItemChangedCallbackContract value = client.ClientCallback;
                    if (value == null)
                    {
                        continue;
                    }
                    send(value);
                }
                catch (Exception ex)
                {
                    _logger.Loging("Can not contact with " + clientName + " because: " + ex.Message, LogLevel.ERROR);
                    // Any exception from send leads to removal, not only communication errors.
                    RemoveClient(client.ClientId);
                }
            }
        }

        /// <summary>
        /// The full item list is sent before registering, so a client whose first callback throws
        /// is never added. A repeat id replaces the old entry. Both happen under GUIManager's lock,
        /// under which item changes are also sent, so the client misses no change and gets none
        /// before the full list.
        /// </summary>
        public void AddClient(ClientInfo clientInfo)
        {
            try
            {
                Guid clientId = clientInfo.ClientId;
                IGuiItemChangedCallbackContract clientCallback = clientInfo.ClientCallback;
                // A client with no callback is neither sent anything nor registered.
                if (clientCallback != null)
                {
                    _guiManager.Value.SendGUIItems(items =>
                    {
                        clientCallback.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(items, Globals.bRMServerConnected.GetValueOrDefault(), _appConfiguration));
                        lock (this.collectionLock)
                        {
                            // Indexer assignment rather than Add, so a repeat id overwrites the
                            // entry instead of throwing.
                            this.regsterdClientDic[clientId] = clientInfo;
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Failures, including one thrown by the first callback, are only logged, so the
                // caller sees no error.
                _logger.Loging(" Exception in AddClient: " + ex.Message, LogLevel.EXCEPTION);
                _logger.Loging("Stack Trace: " + ex.StackTrace + ex.Message, LogLevel.EXCEPTION);
            }
        }

        public void RemoveClient(Guid clientId)
        {
            lock (this.collectionLock)
            {
                try
                {
                    if (this.regsterdClientDic != null && this.regsterdClientDic.ContainsKey(clientId))
                    {
                        // Clearing the callback on the entry makes ClientInfo's handler, and any
                        // NotifyEach snapshot already taken, skip this client.
                        this.regsterdClientDic[clientId].ClientCallback = null;
                        this.regsterdClientDic.Remove(clientId);
                    }
                    // Checked on every call, even when the id was unknown. Removing an absent id
                    // while no client is registered still resumes pending works.
                    if ((regsterdClientDic.Count == 0) && (workItemManager != null))
                    {
                        workItemManager.ResumePendingWorks();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging(" Exception in RemoveClient: " + ex.Message, LogLevel.EXCEPTION);
                    _logger.Loging("Stack Trace: " + ex.StackTrace + ex.Message, LogLevel.EXCEPTION);
                }
            }
        }

        public bool HaveAnyClient
        {
            get => (regsterdClientDic.Count > 0);
        }

        public bool IsClientValid(Guid clientId)
        {
            lock (this.collectionLock)
            {
                if (this.regsterdClientDic.ContainsKey(clientId))
                {
                    // Casting a null callback yields null, so a removed or closed client reads as
                    // invalid. Any state other than Opened, such as Faulted or Closing, also reads
                    // as invalid.
                    var channel = (ICommunicationObject)this.regsterdClientDic[clientId].ClientCallback;
                    if (channel != null && channel.State == CommunicationState.Opened)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends every client only the connection status.
        /// </summary>
        public void NotifyMonitorRMStatus(bool status)
        {
            NotifyEach(callback => callback.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(status)), "RM Device Monitor");
        }

        /// <summary>
        /// GUIManager calls this while holding its own lock and passes only the changed items. Each
        /// event also carries the current connection flag, with false when it is unset, and the
        /// configuration.
        /// </summary>
        public void NotifyAllClients(List<GuiStatusInfo> changedGuiItemList)
        {
            NotifyEach(callback => callback.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(changedGuiItemList, Globals.bRMServerConnected.GetValueOrDefault(), _appConfiguration)), "RM Device Monitor");
        }

        public void NotifyClientsForOfflineItemChanged()
        {
            // Sends no data and logs failures under a different client name. It does not take
            // GUIManager's lock.
            NotifyEach(callback => callback.OfflineItemsChangedCallbackMethod(), "GUI Client");
        }
    }
}
