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
        private readonly Dictionary<Guid, ClientInfo> regsterdClientDic = new Dictionary<Guid, ClientInfo>();
        private readonly object collectionLock = new object();
        private IDPWorkItemManager workItemManager;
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
            int count = 0;
            // Count is re-read on each pass because the dictionary can shrink while callbacks run;
            // a failing or null callback stops the loop, so later clients miss this update.
            while (count < this.regsterdClientDic.Count)
            {
                KeyValuePair<Guid, ClientInfo> client = this.regsterdClientDic.ElementAt(count);
                Guid key = client.Key;
                IGuiItemChangedCallbackContract value = client.Value.ClientCallback;
                GuiItemChangedEventArgs e = new GuiItemChangedEventArgs(statusInfo);
                try
                {
                    if (value != null)
                    {
                        value.GuiItemChangedCallbackMethod(e);
                        count++;
                    }
                    else
                    {
                        // A removed callback is turned into an exception so it takes the same
                        // log-and-stop path as a failed call.
                        throw new NullReferenceException();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging("Can not contact with RM Device Monitor because: " + ex.Message, LogLevel.ERROR);
                    break;
                }
            }
        }

        /// <summary>
        /// The full item list is sent before registering, so a client whose first callback throws
        /// is never added. A repeat id replaces the old entry.
        /// </summary>
        public void AddClient(ClientInfo clientInfo)
        {
            lock (this.collectionLock)
            {
                try {
                    Guid clientId = clientInfo.ClientId;
                    IGuiItemChangedCallbackContract clientCallback = clientInfo.ClientCallback;
                if (clientCallback != null)
                {
                    clientCallback.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(_guiManager.Value.QueryGUIItems(), Globals.bRMServerConnected.GetValueOrDefault(), _appConfiguration));
                    if (!this.regsterdClientDic.ContainsKey(clientId))
                    {
                        this.regsterdClientDic.Add(clientId, clientInfo);
                    }
                    else
                    {
                        this.regsterdClientDic[clientId] = clientInfo;
                    }
                }
                } catch (Exception ex) {
                    _logger.Loging(" Exception in AddClient: " + ex.Message, LogLevel.EXCEPTION);
                    _logger.Loging("Stack Trace: " + ex.StackTrace + ex.Message, LogLevel.EXCEPTION);
                }
            }
        }

        /// <summary>
        /// Clears the callback before removal so a ClientInfo still held elsewhere reports no
        /// channel.
        /// </summary>
        public void RemoveClient(Guid clientId)
        {
            lock (this.collectionLock)
            {
                try
                {
                    if (this.regsterdClientDic != null && this.regsterdClientDic.ContainsKey(clientId))
                    {
                        this.regsterdClientDic[clientId].ClientCallback = null;
                        this.regsterdClientDic.Remove(clientId);
                    }
                    // Once the last monitor leaves, pending work is resumed; this also runs when
                    // the id was not registered but the dictionary is empty.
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
            // Read without the collection lock.
            get => (regsterdClientDic.Count > 0);
        }

        public bool IsClientValid(Guid clientId)
        {
            lock (this.collectionLock)
            {
                if (this.regsterdClientDic.ContainsKey(clientId))
                {
                    // A registered client counts as valid only while its channel is Opened; a
                    // cleared callback makes this cast yield null.
                    var channel = (ICommunicationObject)this.regsterdClientDic[clientId].ClientCallback;
                    if (channel.State == CommunicationState.Opened)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same stop-at-first-failure loop as UpdateMasterStatus, carrying only the connection
        /// status.
        /// </summary>
        public void NotifyMonitorRMStatus(bool status)
        {
            int count = 0;
            while (count < this.regsterdClientDic.Count)
            {
                KeyValuePair<Guid, ClientInfo> client = this.regsterdClientDic.ElementAt(count);
                IGuiItemChangedCallbackContract value = client.Value.ClientCallback;
                try
                {
                    if (value != null)
                    {
                        value.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(status));
                        count++;
                    }
                    else
                    {
                        throw new NullReferenceException();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging("Can not contact with RM Device Monitor because: " + ex.Message, LogLevel.ERROR);
                    break;
                }
            }
        }

        /// <summary>
        /// Sends only the changed items plus the current connection flag, which defaults to false
        /// when unset.
        /// </summary>
        public void NotifyAllClients(List<GuiStatusInfo> changedGuiItemList)
        {
            int count = 0;
            while (count < this.regsterdClientDic.Count)
            {
                KeyValuePair<Guid, ClientInfo> client = this.regsterdClientDic.ElementAt(count);
                IGuiItemChangedCallbackContract value = client.Value.ClientCallback;

                try
                {
                    if (value != null)
                    {
                        value.GuiItemChangedCallbackMethod(new GuiItemChangedEventArgs(changedGuiItemList, Globals.bRMServerConnected.GetValueOrDefault(), _appConfiguration));
                        count++;
                    }
                    else
                    {
                        throw new NullReferenceException();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging("Can not contact with RM Device Monitor because: " + ex.Message, LogLevel.ERROR);
                    break;
                }
            }
        }

        /// <summary>
        /// Signals that offline items changed; the monitor carries no item data in this call.
        /// </summary>
        public void NotifyClientsForOfflineItemChanged()
        {
            int count = 0;
            while (count < this.regsterdClientDic.Count)
            {
                KeyValuePair<Guid, ClientInfo> client = this.regsterdClientDic.ElementAt(count);
                Guid key = client.Key;
                IGuiItemChangedCallbackContract value = client.Value.ClientCallback;
                try
                {
                    if (value != null)
                    {
                        value.OfflineItemsChangedCallbackMethod();
                        count++;
                    }
                    else
                    {
                        throw new NullReferenceException();
                    }
                }
                catch (Exception ex)
                {
                    _logger.Loging("Can not contact with GUI Client because: " + ex.Message, LogLevel.ERROR);
                    break;
                }
            }
        }
    }
}
