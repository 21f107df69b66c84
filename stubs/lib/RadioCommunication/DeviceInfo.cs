// Stand-in for the radio communication library's device records (DeviceInfo and its subclasses,
// ConnectionInfo), as the CCC adapters and the proxy core use them.
using System;
using System.Runtime.Serialization;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// One radio as the library reports it. Serializable for work-object files, clones and WCF.
    /// </summary>
    [Serializable]
    [KnownType(typeof(ExtendedDeviceInfo))]
    [KnownType(typeof(AmpDeviceInfo))]
    [KnownType(typeof(AstroDeviceInfo))]
    public class DeviceInfo
    {
        public string SerialNumber { get; set; }
        public string RadioID { get; set; }
        public string ModelNumber { get; set; }
        public string SoftwareVersion { get; set; }
        public string CodeplugVersion { get; set; }
        public string RadioBBFSuiteVersion { get; set; }
        public string PendingBBFSuiteVersion { get; set; }
        public string MasterHostNameOrAddress { get; set; }
        public ProductFamily Family { get; set; }
        public RadioState RadioState { get; set; }
        public ConnectionInfo ConnectionInfo { get; set; }
        public int DownloadPercent { get; set; }
        public GdgJobRadioStatus GdgJobRadioStatusInfo { get; set; }

        /// <summary>
        /// Deep copy of src (the instance it is called on is not used); keeps the subclass.
        /// </summary>
        public DeviceInfo CloneDevInfo(DeviceInfo src)
        {
            return src == null ? null : (DeviceInfo)ObjectClone.Clone(src);
        }
    }

    /// <summary>
    /// What a radio reports inside a session.
    /// </summary>
    [Serializable]
    public class ExtendedDeviceInfo : DeviceInfo
    {
    }

    /// <summary>
    /// A radio with an application processor and a boot processor.
    /// </summary>
    [Serializable]
    public class AmpDeviceInfo : ExtendedDeviceInfo
    {
        public int? ActiveCodeplugNumber { get; set; }
        public Guid LastSetJobUuid { get; set; }
        public string BpFirmwareVersion { get; set; }
        public ProcessorType ProcessorType { get; set; }
    }

    [Serializable]
    public class AstroDeviceInfo : ExtendedDeviceInfo
    {
        public string MaceSecureHardwareType { get; set; }
        public string MaceSecureHardwareVersion { get; set; }
    }

    /// <summary>
    /// How the radio is reached; SessionID is the session opened last on it.
    /// </summary>
    [Serializable]
    public class ConnectionInfo
    {
        public ConnectionType ConnectionType { get; set; }
        public ushort SessionID { get; set; }
        public string UniqueAddress { get; set; }
        public bool IsTlsPskCompatible { get; set; }
        public OTAPConnectionType OtapConnectionType { get; set; }
        public string DeviceInstance { get; set; }
    }
}
