namespace Pritatro.Common.Communication.CommonUtil
{
    // FWDL enumerations. Names that different parts use for one meaning share one value.

    /// <summary>
    /// Radio state in a group job: written as Transferred/Completed/Failed, tested as FWDL*.
    /// </summary>
    public enum GdgJobRadioState
    {
        NotStarted = 0,
        Transferring,
        Transferred,
        FWDLTransferred = Transferred,
        Completed,
        FWDLCompleted = Completed,
        Failed,
        FWDLFailed = Failed
    }

    /// <summary>
    /// Group job state; the upper-case names are GdsJob's own table.
    /// </summary>
    public enum enumGdsState
    {
        Ready = 0,
        READY = Ready,
        Running,
        IN_PROGRESS = Running,
        enumGdsStateInProgress = Running,
        Paused,
        enumGdsStatePausing = Paused,
        Completed,
        COMPLETED = Completed,
        Failed,
        FAILED = Failed,
        TIMEOUT,
        Idle,
        /// <summary>
        /// A job just built, not yet listed (CreatedJob makes it Ready).
        /// </summary>
        Init
    }

    public enum enumGdsAction
    {
        CreatedJob,
        StartedJob,
        Stop,
        Fail,
        FailedJob,
        RADIO_CHECKED_IN,
        DEVICE_READ,
        DEVICE_FAILED,
        TIMER_EXPIRED
    }

    /// <summary>
    /// Kind of an item in the GDS queue; the executor enqueues ProgrammingJob, the listener starts StartJob.
    /// </summary>
    public enum enumGdsQueuedJobType
    {
        StartJob = 0,
        ProgrammingJob = StartJob,
        Attached,
        ENUM_JOB_CANCEL_FIRMWARE_DOWNLOAD,
        FWDL_CODEPLUG,
        PM_REMOVED,
        FWDL_REMOVED
    }

    /// <summary>
    /// Firmware flavor. A-D are the gateway's firmware types (their numbers are the type codes),
    /// named by the controller as letters and by the job list by product.
    /// </summary>
    public enum enumFirmwareFlavor
    {
        NONE = 0,
        STANDARD = 1,
        Unknown = 2,
        HardenedTETRA = 3,
        portableTETRA = 4,
        HardenedNONTETRA = 5,
        PortableNONTETRA = 6,
        A = 7,
        ASTRO_SCHEDULE = A,
        B = 9,
        LOWERKEY_MDL = B,
        C = 11,
        ASTRO_ARCHIVE = C,
        D = 13,
        ASTRO_MDL = D
    }

    /// <summary>
    /// Language pack; crosses to the management server as int, so the numbers must not change.
    /// The language-named forms share the value of the short codes.
    /// </summary>
    public enum enumLanguagePack
    {
        NONE = 0,
        // The executor's default when a job carries no language pack (with version "00.00.00").
        ENG00 = NONE,
        CHS = 1,
        Chinese_zh = CHS,
        EN = 2,
        ES = 3,
        Spanish_es = ES,
        FR = 4,
        French_fr = FR,
        NL = 5,
        RU = 6,
        Russian_ru = RU,
        TR = 7,
        Arabic_iw = 8,
        Hebrew_iw = 9,
        Portuguese_pt = 10,
        Undefined = 11
    }

    /// <summary>
    /// Job status texts of the gateway's answers (compared by name).
    /// </summary>
    public enum GdgResponseStates
    {
        PENDING
    }

    /// <summary>
    /// Error codes of the gateway's answers (compared by name).
    /// </summary>
    public enum GdgErrorResponseStates
    {
        Success,
        GenericFailure,
        SystemError,
        Unexpected,
        Timeout
    }

    /// <summary>
    /// Radio readiness; DS18 is the radio up and ready after a reboot.
    /// </summary>
    public enum RadioState
    {
        Unknown = 0,
        DS18
    }

    /// <summary>
    /// Which processor a radio is running on: application (AP) or boot (BP).
    /// </summary>
    public enum ProcessorType
    {
        AP = 0,
        BP
    }
}
