/*
 * Base GUI operations for client sessions and server pings. OpenSession registers the caller's
 * duplex callback with GUIClientManager and hooks the channel's Closed and Faulted events so the
 * client is removed when the channel ends. EndSession removes the client explicitly, and Ping asks
 * the manager whether the client id is valid.
 */
using System;
using System.Globalization;
using System.ServiceModel;
using Pritatro.Common.UIController;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.ProxyCore;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.GuiWcfService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class JPGUIOperation : IExecutorGUIOperation
    {
        readonly IConfigServerAccessor _configServerAccessor;
        readonly GUIClientManager _guiClientManager;
        protected readonly CommonLog.ICommonLog _logger;
        public JPGUIOperation(IConfigServerAccessor configServerAccessor, GUIClientManager guiClientManager, CommonLog.ICommonLog logger)
        {
            _configServerAccessor = configServerAccessor;
            _guiClientManager = guiClientManager;
            _logger = logger;
        }

        public void OpenSession(Guid clientId)
        {
            ClientInfo client;

            // GetCallbackChannel needs a duplex contract; when no callback is obtained, no client
            // is registered and the call does nothing.
            var callback = OperationContext.Current.GetCallbackChannel<IGuiItemChangedCallbackContract>();
            if (callback != null)
            {
                client = new ClientInfo(clientId, callback, _guiClientManager, _logger);

                var channel = callback as ICommunicationObject;
                if (channel != null)
                {
                    // Both events go to the same handler, so a closed or a faulted channel removes
                    // the client; the lambdas capture the client object.
                    channel.Closed += ((sender, args) => clientChannel_Closed(client.ClientCallback, client.ClientId));
                    channel.Faulted += ((sender, args) => clientChannel_Closed(client.ClientCallback, client.ClientId));
                }

                _guiClientManager.AddClient(client);
            }
        }

        public void EndSession(Guid clientId)
        {
            _logger.Loging($"A monitor has exited, close the channel and un-register the call back", CommonLog.LogLevel.LOG_LEVEL_INFO);
            _guiClientManager.RemoveClient(clientId);
        }

        public bool Ping(Guid clientId)
        {
            return _guiClientManager.IsClientValid(clientId);
        }

        public int PingRMServer(string ITMServerName, string ITMServerPort, string oneTimePassword, bool serviceMode, string SelectedAuthMethod, string CruncherCpsPath)
        {
            // The config server's ping result is converted to int with the invariant culture.
            return Convert.ToInt32(_configServerAccessor.Ping(ITMServerName, ITMServerPort, oneTimePassword, serviceMode, SelectedAuthMethod, CruncherCpsPath), CultureInfo.InvariantCulture);
        }

        private void clientChannel_Closed(IGuiItemChangedCallbackContract clientCallback, Guid clientId)
        {
            // Only a non-null callback leads to logging and removal of the client by id.
            if (clientCallback != null)
            {
                _logger.Loging($"A channel Closed.", CommonLog.LogLevel.LOG_LEVEL_INFO);
                clientCallback = null;
                _guiClientManager.RemoveClient(clientId);
            }
        }
    }
}
