using System;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// The programming application (PAC) a host serves. Names used by different program versions
    /// for one PAC share one value.
    /// </summary>
    public enum PACType
    {
        Uninitialized = 0,
        Any = Uninitialized,

        // The proxy's PAC: ASTRO radios.
        ASTRO = 1,
        Astro = ASTRO,
        ASTRO25 = ASTRO,
        ProgrammingSoftware = ASTRO,

        ASTRO_PAC = 2,
        ASTRO25_VHF_UHF_PAC = 3,
        PCR_PAC = 4,
        APO = 5,
        MassUpdate = 6,
        Firmware = 7,
        MNIS = 8,
        Moto_PbbDpm = 9,
        XPR8600 = 10
    }

    /// <summary>
    /// How a radio is reached. A bit set: configurations, server queries and jobs OR several
    /// methods into one int. Names used by different program versions for one link share one
    /// value. 1, 2, 8, 32 and 64 are the rows of the device-side connection type table
    /// (USB, SERIALPORT_WITH_MDF3, LAN_TCP_IPV4, USB_MDF3_LOW_TIER, LAN_UDP_IPV4).
    /// </summary>
    [Flags]
    public enum ConnectionMethod
    {
        // USB cable to the radio (the wired executor)
        USB = 0x1,
        Usb = USB,
        Wired = USB,
        CONNECTION_METHOD_PHYSICAL = USB,

        SERIALPORT_WITH_MDF3 = 0x2,
        ASTRO_ARS = 0x4,
        LAN_TCP_IPV4 = 0x8,

        // Wi-Fi
        WiFi = 0x10,
        Wifi = WiFi,
        WIFI = WiFi,

        USB_MDF3_LOW_TIER = 0x20,
        LAN_UDP_IPV4 = 0x40,

        // Over the air (the wireless executor)
        Wireless = 0x80,
        OTAP = Wireless,
        Ota = Wireless,
        Otap = Wireless,
        OTA = Wireless,

        // Bluetooth attached to this machine
        BLUETOOTH = 0x100,
        Bluetooth = BLUETOOTH,
        Blue_Tooth = BLUETOOTH,
        BT = BLUETOOTH,
        LFBluetooth = BLUETOOTH,

        UHFBluetooth = 0x200,
        ETHERNET = 0x400,
        DOCK = 0x800,
        WIFIUSB = 0x1000,
        STRICTLOCALWIFI = 0x2000,

        // Offline programming
        OfflineProgramming = 0x4000,
        DeviceServiceOfflineJob = OfflineProgramming,
        OfflineProgrammingUploadReadOnlyChannel = 0x8000,

        XCMP = 0x10000,
        XCMP_TUNNEL = 0x20000,
        XCMP_TCPIP = 0x40000,
        DPServer = 0x80000,
        Edrss = 0x100000,
        DMP = 0x200000,
        WiredFuidall = 0x400000,

        Provisioning = 0x800000,
        Programming = Provisioning,

        Direct = 0x1000000,
        V_Serial = 0x2000000,
        APCO25_OTAP = 0x4000000,
        IP_SITE_OTAP = 0x8000000,
        WirelessPointToPoint = 0x10000000,
        JP = 0x20000000,
        Xnl = 0x40000000,
        SERIAL = unchecked((int)0x80000000),

        // Combinations
        XnlXcmp = Xnl | XCMP,
        Both_USB_BT = USB | BLUETOOTH
    }

    /// <summary>
    /// Server job type.
    /// </summary>
    public enum JobType
    {
        UNKNOWN = 0,
        READ = 1,
        NORMAL = 2,
        RESTORE = 3,
        FACTORY_RESET = 4,
        Program = 5,
        Repair = 6,
        Upgrade = 7,
        ReProgram = 8,
        DownloadPlusUpgrade = 9,
        RP1JobType = 10,
        USBUpgradeJobType = 11,
        BP_FirmwareUpgrade = 12,
        BP_Upgrade = 13,
        BP_Write = 14,
        HP_Write = 15,
        DataJob = 16,
        Switchover = 17
    }

    /// <summary>
    /// Server job status. Expired through FwdlCompleted is one range (the FWDL jobs a restarted
    /// proxy takes back). OFF is the cancelled state.
    /// </summary>
    public enum JobStatus
    {
        None = 0,
        InProgress = 1,
        Complete = 2,
        OFF = 3,
        Canceled = OFF,
        Expired = 4,
        Transferred = 5,
        FwdlCompleted = 6
    }

    /// <summary>
    /// Cruncher (job processor) state of a job; set by the server.
    /// </summary>
    public enum CruncherStatus
    {
        None = 0
    }

    /// <summary>
    /// Server push events (on the wire) and the client's own stop reasons. A server delete or
    /// remove event is the stop reason of the same name.
    /// </summary>
    public enum ClientEventType
    {
        RM_EVENT_INSERT_JOB_ENTRY = 1,
        RM_EVENT_NEW_DELIVERY = 2,
        RM_EVENT_FORCE_JOB_RUN = 3,
        RM_EVENT_JOB_ENTRY_UPDATE = 4,
        RM_EVENT_JOB_ENTRY_DELETE = 5,
        RM_EVENT_JOB_ENTRY_REMOVE = 6,
        RM_EVENT_SCHEDULER_STATUS = 7,
        RM_EVENT_JOB_STATE_CHANGE = 8,

        TPP_DELETE = RM_EVENT_JOB_ENTRY_DELETE,
        TPP_REMOVE = RM_EVENT_JOB_ENTRY_REMOVE,
        JOB_REMOVED_FROM_RM_SERVER = RM_EVENT_JOB_ENTRY_REMOVE,
        TPP_CANCEL = 9,
        TPP_PAUSE = 10,
        TPP_RESUME = 11,

        Decline = 12,
        ImportExport = 13
    }

    public enum DeviceIDType
    {
        RadioID = 0,
        RadioSerialNumber = 1,
        SRN = RadioSerialNumber
    }

    /// <summary>
    /// Kind of a file uploaded to the server.
    /// </summary>
    public enum FileType
    {
        PBA = 0,
        ARCHIVE = 1,
        RADIO = 2,
        CODEPLUG = 3
    }

    public enum PackageType
    {
        VoiceAnnouncement = 0
    }

    /// <summary>
    /// Kind of a task in a server job.
    /// </summary>
    public enum TaskType
    {
        ReadWrite = 0,
        KeyLoader = 1,
        BinaryData = 2
    }

    public enum ClientType
    {
        DP = 0,
        JP = 1
    }

    public enum PacIdentifier
    {
        P25 = 0
    }

    public enum LanguagePackFamily
    {
        None = 0,
        GW = 1
    }

    public enum IPProgramSystemType
    {
        Other = 0,
        DMR3 = 1,
        LE = 2
    }
}
