// Stand-in for the PN (presence notification) gateway: tells whether a radio is on the air and its IP
// address. The radios are the simulated radios, one "<name>.radio" file of key=value lines each in the
// radio folder: a radio is available while its file is there, at the address of its IPAddress key.
// Plain http (the radio library stand-in is its only client):
//   GET /presence/<serial number or radio id> -> {"PresenceState":"Available"|"Unavailable","IPAddr","DeviceId"}
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace StandIns
{
    internal class PnGateway
    {
        private readonly string _radioFolder;
        private readonly JavaScriptSerializer _js = new JavaScriptSerializer();

        public PnGateway(string radioFolder)
        {
            _radioFolder = radioFolder;
        }

        public GatewayReply Handle(GatewayRequest request)
        {
            const string prefix = "/presence/";
            if (request.Method != "GET" || !request.Path.StartsWith(prefix, StringComparison.Ordinal))
            {
                return new GatewayReply(404, "text/plain", "No such resource: " + request.Method + " " + request.Path);
            }
            string id = Uri.UnescapeDataString(request.Path.Substring(prefix.Length));
            Dictionary<string, string> radio = Radios().FirstOrDefault(r => Key(r, "SerialNumber") == id)
                ?? Radios().FirstOrDefault(r => (Key(r, "RadioID") ?? Key(r, "SerialNumber")) == id);
            return new GatewayReply(200, "application/json", _js.Serialize(new Dictionary<string, string>
            {
                { "PresenceState", radio != null ? "Available" : "Unavailable" },
                { "IPAddr", radio != null ? Key(radio, "IPAddress") : null },
                { "DeviceId", id }
            }));
        }

        private List<Dictionary<string, string>> Radios()
        {
            var radios = new List<Dictionary<string, string>>();
            if (!Directory.Exists(_radioFolder))
            {
                return radios;
            }
            foreach (string file in Directory.GetFiles(_radioFolder, "*.radio"))
            {
                try
                {
                    var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in File.ReadAllLines(file).Where(l => !l.TrimStart().StartsWith("#", StringComparison.Ordinal)))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0)
                        {
                            keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                        }
                    }
                    radios.Add(keys);
                }
                catch (IOException)
                {
                }
            }
            return radios;
        }

        private static string Key(Dictionary<string, string> radio, string key)
        {
            string value;
            return radio.TryGetValue(key, out value) && value.Length > 0 ? value : null;
        }
    }
}
