// Stand-in for the radio communication library's enumerations. Names used by different program
// versions for one meaning share one value.
using System;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// How a radio is attached. USB, USB_USB_WITH_MDF3, TCP_IPV4, USB_MDF3_LOW_TIER and UDP_IPV4 have
    /// the numbers that CommonDataConverter pairs with ConnectionMethod USB, SERIALPORT_WITH_MDF3,
    /// LAN_TCP_IPV4, USB_MDF3_LOW_TIER and LAN_UDP_IPV4. 0 (Unknown) and ALL ask for every radio.
    /// </summary>
    [Flags]
    public enum ConnectionType
    {
        Unknown = 0,
        WIFI = 1,
        CWBluetooth = 2,
        USB = 4,
        EWFM = 8,
        USB_USB_WITH_MDF3 = 16,
        UDP_IPV4 = 32,
        USB_MDF3_LOW_TIER = 64,
        ARS = 128,
        TCP_IPV4 = 256,
        UHFBluetooth = 512,
        BPCLoaner = 1024,
        CPSAcces = 2048,
        TraditionalPPA = 4096,
        ALL = WIFI | CWBluetooth | USB | EWFM | USB_USB_WITH_MDF3 | TCP_IPV4 | USB_MDF3_LOW_TIER | UDP_IPV4 | ARS
              | UHFBluetooth | BPCLoaner | CPSAcces | TraditionalPPA
    }

    [Flags]
    public enum ProductFamily
    {
        None = 0,
        ASTRO = 1,
        Astro = ASTRO,
        RM_ASTRO = ASTRO,
        XTPL = 2,
        APX = 4,
        BPF = 8,
        DAP = 16,
        MOTOTRBO = 32,
        PTT = 64
    }

    /// <summary>
    /// The library knows one discovery mode; the three names are the program versions' names for it.
    /// </summary>
    public enum WorkMode
    {
        APP = 0,
        AP = APP,
        Direct = APP
    }

    /// <summary>
    /// Session kinds. CodeRead = READ and ResetPassword = DK_RESET_PASSWORD (the proxy core's and the CCC adapters' names).
    /// </summary>
    public enum RadioOperation
    {
        READ = 0,
        CodeRead = READ,
        CodeWrite,
        WRITE_ZONE_CHANNEL,
        DK_RESET_PASSWORD,
        ResetPassword = DK_RESET_PASSWORD,
        UpgradeFirmware,
        FwInfo,
        RADIO_OPERATION_ASTRO_FIRMWARE_UPGRADE,
        RADIO_OPERATION_UPDATE_FW
    }

    /// <summary>
    /// Stage of an operation, reported with its percentage.
    /// </summary>
    public enum ProgressStatus
    {
        Started,
        InProgress,
        Completed
    }

    public enum OTAPConnectionType
    {
        NONE = 0,
        IP_IP_BBF,
        IP_IP_RUS_RUA,
        OTAP_FIRMWARE,
        P2TDefault,
        Wide_Area_SU
    }

    public enum ProcessorMode
    {
        APPLICATION_MODE = 0,
        LPB_CALIBRATION_MODE,
        LPB_DEBUG_MODE,
        HPB_CALIBRATION_MODE,
        HPB_DEBUG_MODE,
        LPB_BOOTLOADER_MODE,
        HPB_BOOTLOADER_MODE
    }

    /// <summary>
    /// Origin of a presence-server record; the names are those of SSLAdminTool.RecordType (parsed by name).
    /// </summary>
    public enum RecordType
    {
        UIManual,
        UIAuto,
        EMRecord,
        RMRecord
    }

    public enum RadioParameterType
    {
        DeviceFamily,
        RadioModelNumber,
        FirmVersion,
        SerialNumber,
        RadioFriendlyName
    }
}
