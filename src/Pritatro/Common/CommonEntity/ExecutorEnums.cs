/*
 * Declares the host, mode, channel, event, job and device-status enumerations the executor shares.
 * Many members are aliases defined as another member, so they hold the same number: comparisons
 * and casts cannot tell them apart, and ToString on such a value may print any of the names that
 * share it.
 */
namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// The host this process runs as. Names from several program versions stand for the same host
    /// and share one value.
    /// </summary>
    public enum ServerHostType
    {
        /// <summary>
        /// Every name from ProxyApp down to Client is 1, so a host read as DP equals a host read as
        /// Client.
        /// </summary>
        ProxyApp = 1,
        Proxy = ProxyApp,
        DP = ProxyApp,
        DPProxy = ProxyApp,
        RM = ProxyApp,
        DataProgrammer = ProxyApp,
        StandaloneProductionServer = ProxyApp,
        Client = ProxyApp,

        Cruncher = 2,
        JP = Cruncher,
        SERVICE = Cruncher,
        RadioManager = Cruncher,

        LOCALMACHINE = 3,
        PSG = LOCALMACHINE,

        DpMonitor = 4,
        JPConfig = 5,
        Mixed = 6
    }

    public enum RunningMode
    {
        Console = 1,
        /// <summary>
        /// Consle and Console are both 1, so Enum.Parse of either text gives the same value.
        /// </summary>
        Consle = Console,
        Service = 2,
        WindowsService = Service,
        UI = 3,
        Standalone = UI,
        VALIDTOR = 4,
        INTEGRATED_TEST = 5
    }

    public enum ServerAccessorMode
    {
        /// <summary>
        /// Online is 0, the value an unset field of this type holds.
        /// </summary>
        Online = 0,
        Test = 1,
        STUB = Test
    }

    /// <summary>
    /// Presence-notification mode of the device programmer.
    /// </summary>
    public enum PNMode
    {
        None = 0,
        NONE = None,
        WithoutPn = None,

        WithPn = 1,
        ProtocolNodeMode = WithPn,
        ENABLED = WithPn,
        Automatic = WithPn,
        Connected = WithPn,
        INTERNAL = WithPn,
        EXTERNAL = WithPn,
        Astro = WithPn,
        ALI = WithPn,
        OnLineDevice = WithPn,
        /// <summary>
        /// All eleven names from WithPn on are 1; only None and its two aliases are 0.
        /// </summary>
        ASTRO_26 = WithPn
    }

    public enum SystemType
    {
        Trunking = 0,
        Conventional = 1
    }

    public enum ProxyMode
    {
        Xnl = 0,
        XnlXcmp = 1
    }

    /// <summary>
    /// Server channels. The pools of ChannelManagement are Main, Shared and DataTCP; the other
    /// names are the same channels under the names other callers use.
    /// </summary>
    public enum ChannelType
    {
        Main = 0,
        MasterChannel = Main,
        Duplex = Main,
        Shared = 1,
        ServiceChannel = Shared,
        DataTCP = 2,
        DATA_CHANNEL = DataTCP,
        FILEDATA_CHANNEL = DataTCP,
        /// <summary>
        /// Four names map to DataTCP, so any of them selects the same pool.
        /// </summary>
        CruncherServer = DataTCP
    }

    /// <summary>
    /// What a server push event asks a host to do.
    /// </summary>
    public enum EventContent
    {
        None = 0,
        RM_ENTRY_INSERTED = 1,
        NewJobArrived = RM_ENTRY_INSERTED,
        New = RM_ENTRY_INSERTED,
        RMENTRY_DELETED = 2,
        AbortedArrived = RMENTRY_DELETED,
        Stop = RMENTRY_DELETED,
        RM_ENTRY_UPDATED = 3,
        Refresh = RM_ENTRY_UPDATED,
        RM_EVENT_SCHEDULER_STATUS = 4
    }

    public enum ServerErrorType
    {
        None = 0,
        /// <summary>
        /// The members after None count up from it: DeviceID is 1, BadRequest 2, up to
        /// ServerNotAvailable at 5.
        /// </summary>
        DeviceID,
        BadRequest,
        ConnectionError,
        DBError,
        ServerNotAvailable
    }

    public enum ExecutorJobType
    {
        NormalJob = 0,
        OfflineJob,
        JP_JOB,
        Cruncher = JP_JOB,
        /// <summary>
        /// Read follows Cruncher, which is 2, so it counts on from there: Read is 3, Write 4 and
        /// ModelNumberWrite 5.
        /// </summary>
        Read,
        Write,
        ModelNumberWrite
    }

    public enum JobQueryResult
    {
        NoJob = 0,
        HasNoJob = NoJob,
        HaveJob = 1,
        HasJob = HaveJob,
        FailedOrSuccess = HaveJob,
        NoManage = 2,
        NewRadioDetected = NoManage
    }

    public enum OfflineJobDownloadStatus
    {
        /// <summary>
        /// The members count up from 0, so ErrorUploading, the last, is 7.
        /// </summary>
        NOT_STARTED = 0,
        Downloaded,
        Finished,
        FailedByOthers,
        Canceled,
        Completed,
        Uploading,
        ErrorUploading
    }

    /// <summary>
    /// Bit flags: a job with both data and key data is 1 | 2 = 3.
    /// </summary>
    [System.Flags]
    public enum OfflineJobType
    {
        JOB_TYPE_DATA = 1,
        JOB_TYPE_KEYDATA = 2
    }

    public enum DeviceStatus
    {
        Unknown = 0,
        Attached,
        Online,
        Available,
        Checking,
        Idle
    }

    public enum RRPWorkMode
    {
        /// <summary>
        /// None is the only member and also the default value.
        /// </summary>
        None = 0
    }
}
