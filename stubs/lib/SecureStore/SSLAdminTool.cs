// Stand-in for the secure store (SSLAdminTool) that holds the presence-notification, GDG and PM
// server records with their certificates. Here the records are a JSON file that a user writes: the
// appSettings key StandIn.SecureStoreFile of the exe's .config, default "pnservers.json" beside the
// exe; a list of PNServer objects, e.g.
//   [ { "PNSName": "GDG1", "RecType": "UIManual", "SecureConn": false, "PNServerIP": "127.0.0.1",
//       "PortNum": 8443, "Hostname": "localhost" } ]
// No file means no store (XStoreAvailable false).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace SSLAdminTool
{
    public enum StorageType
    {
        XStore
    }

    public enum StorageKey
    {
        uuid
    }

    public enum RecordType
    {
        UIManual,
        UIAuto,
        EMRecord,
        RMRecord
    }

    /// <summary>
    /// One server record. Certificates are base64 (DER, or PFX for the client certificate of
    /// UIManual and EMRecord records).
    /// </summary>
    public class PNServer
    {
        public string PNSName { get; set; }
        public RecordType RecType { get; set; }
        public bool SecureConn { get; set; }
        public string CACert { get; set; }
        public string CipherSuite { get; set; }
        public string ClientCert { get; set; }
        public string PassWordPhrase { get; set; }
        public string PNServerIP { get; set; }
        public ushort PortNum { get; set; }
        public string Hostname { get; set; }
    }

    public class RawData
    {
        public string mRawCliCert { get; set; }
        public string mPassPhrase { get; set; }
        public string mRawCACert { get; set; }
    }

    public interface IDataStoreDecryptHandler
    {
        bool XStoreAvailable { get; }
        List<PNServer> XStoreRead();
        RawData GetRawCertData(string serverName);
    }

    public class DataStoreDecryptHandler : IDataStoreDecryptHandler
    {
        private readonly string _file;

        /// <summary>
        /// Only locates the file (the type and key select the store of the real library); never throws.
        /// </summary>
        public DataStoreDecryptHandler(int storageType, int storageKey)
        {
            string name = null;
            try
            {
                name = ConfigurationManager.AppSettings["StandIn.SecureStoreFile"];
            }
            catch (ConfigurationErrorsException)
            {
            }
            _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(name) ? "pnservers.json" : name);
        }

        public bool XStoreAvailable
        {
            get { return File.Exists(_file); }
        }

        public List<PNServer> XStoreRead()
        {
            return JsonConvert.DeserializeObject<List<PNServer>>(File.ReadAllText(_file)) ?? new List<PNServer>();
        }

        public RawData GetRawCertData(string serverName)
        {
            PNServer server = XStoreRead().LastOrDefault(s => string.Equals(s.PNSName, serverName, StringComparison.OrdinalIgnoreCase));
            if (server == null || string.IsNullOrEmpty(server.ClientCert) || string.IsNullOrEmpty(server.CACert))
            {
                return null;
            }
            return new RawData { mRawCliCert = server.ClientCert, mPassPhrase = server.PassWordPhrase, mRawCACert = server.CACert };
        }
    }
}
