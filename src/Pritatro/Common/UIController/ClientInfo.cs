/*
 * Pairs a client id with its duplex callback and removes the client from GUIClientManager as soon
 * as that callback's channel closes or faults.
 */
using System;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.CommonLog;

namespace Pritatro.Common.UIController
{
    public class ClientInfo
    {
        private readonly GUIClientManager _guiClientManager;
        private readonly ICommonLog _logger;
        public ClientInfo(Guid clientId, IGuiItemChangedCallbackContract callback, GUIClientManager guiClientManager, ICommonLog logger)
        {
            ClientId = clientId;
            ClientCallback = callback;
            _guiClientManager = guiClientManager;
            _logger = logger;

            if (callback != null)
            {
                // A non-null callback must also be an ICommunicationObject, or this cast throws
                // InvalidCastException and the client is never built.
                var channel = (System.ServiceModel.ICommunicationObject)callback;
                channel.Closed += new EventHandler(clientChannel_Closed);
                channel.Faulted += new EventHandler(clientChannel_Closed);
            }
        }

        private void clientChannel_Closed(object sender, EventArgs e)
        {
            // One channel can raise both Faulted and Closed. Clearing the callback on the first
            // event makes the second one do nothing, and RemoveClient clearing it has the same
            // effect.
            if (ClientCallback != null)
            {
                _logger.Loging("A channel Closed.", LogLevel.ERROR);
                ClientCallback = null;
                _guiClientManager.RemoveClient(ClientId);
            }
        }

        public Guid ClientId { get; set; }

        public IGuiItemChangedCallbackContract ClientCallback { get; set; }
    }
}
