// Stand-in for the presence-notification client of the radio communication library: it asks the PN
// gateway stand-in (stubs/StandIns/Gateways, plain HTTP "GET /presence/<radio id>" on the address and
// port of the PN server record) whether a radio is on the air and at which IP address.
using System;
using System.Net;
using Newtonsoft.Json;
using SSLMangrComp.Packets;

namespace Pritatro.Common.Communication.Service
{
    internal static class PresenceGateway
    {
        /// <summary>
        /// Throws when the gateway cannot be reached.
        /// </summary>
        public static PresenceNotification Ask(PNConnectionInfo pnConnectionInfo)
        {
            ConnectionConfig config = pnConnectionInfo.PNConnectionConfig;
            string host = config.PnIp != null ? config.PnIp.ToString() : config.hostName;
            string url = "http://" + host + ":" + config.PnPort + "/presence/" + Uri.EscapeDataString(config.EntityValue ?? "");
            using (var client = new WebClient())
            {
                return JsonConvert.DeserializeObject<PresenceNotification>(client.DownloadString(url));
            }
        }
    }
}
