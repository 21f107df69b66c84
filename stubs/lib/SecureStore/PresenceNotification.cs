// Stand-in for the packet types of the TLS manager component (SSLMangrComp) that the radio
// communication library uses with presence-notification (PN) servers: how to reach a PN server and
// what it answers about a radio.
using System;
using System.Net;

namespace SSLMangrComp.Packets
{
    public enum SubscriptionType
    {
        NONE = 0,
        FIRST_IP,
        ALL_IP,
        All = ALL_IP
    }

    public enum EntitiesTypes
    {
        Radio
    }

    public enum PresenceState
    {
        Unavailable = 0,
        Available,
        Bound
    }

    public class SecureClientConfiguration
    {
        public string CACertificate { get; set; }
        public string CipherSuites { get; set; }
        public string ClientCertificate { get; set; }
        public string ClientKeyPassphrase { get; set; }
    }

    public class SecureServerConfiguration : SecureClientConfiguration
    {
        public byte[] DHParameters { get; set; }
    }

    public class ConnectionConfig
    {
        public IPAddress PnIp { get; set; }
        public int PnPort { get; set; }
        public string hostName { get; set; }
        public EntitiesTypes EntityType { get; set; }
        public string EntityValue { get; set; }
        public int Expiration { get; set; }
        public int ConnectionAttemptTimeout { get; set; }
        public SubscriptionType SubscriptionMode { get; set; }
    }

    public class PNConnectionInfo
    {
        public SecureClientConfiguration TLSClientConfig { get; set; }
        public SecureServerConfiguration TLSServerConfig { get; set; }
        public ConnectionConfig PNConnectionConfig { get; set; }
    }

    public class PresenceNotification
    {
        public PresenceState PresenceState { get; set; }
        public string IPAddr { get; set; }
        public string DeviceId { get; set; }
    }
}
