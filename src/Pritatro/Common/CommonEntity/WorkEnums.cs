namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// Stage of a work item. The device programmer's stages are query, download, execute and
    /// upload; each stage is known under the names its writers and readers use, and a processor's
    /// result is the next stage. The job processor's stages are Download, Execution and Uploading.
    /// </summary>
    public enum WorkStatus
    {
        None = 0,
        NewWork,
        Pending,
        Waiting,
        DownloadFiles,

        QUERYING = 10,
        QueryJob = QUERYING,
        WaitingForDispatch = QUERYING,

        DOWNLOADING = 11,
        DownloadJob = DOWNLOADING,
        PENDING = DOWNLOADING,
        Completed = DOWNLOADING,

        PROCESSING = 12,
        ExecuteJob = PROCESSING,
        InProgress = PROCESSING,
        Processing = PROCESSING,

        PRIORITIZED = 13,
        UploadReport = PRIORITIZED,
        Success = PRIORITIZED,
        Failed = PRIORITIZED,
        ERROR = PRIORITIZED,

        Download = 20,
        INITIAL_STATUS = Download,
        Execution = 21,
        JobQueryDone = Execution,
        Uploading = 22,
        End = Uploading,
        WorkItemFinish = Uploading
    }

    /// <summary>
    /// Dispatch state of a work item. READY is the default value: nothing sets it when an item is
    /// admitted.
    /// </summary>
    public enum WorkListItemStatus
    {
        READY = 0,
        Waiting = READY,
        Normal = READY,
        EXECUTING,
        Executing = EXECUTING,
        ABORTED,
        Cancel = ABORTED,
        Canceled = ABORTED,
        Cancelled = ABORTED,
        CANCELING,
        Cancelling = CANCELING,
        REMOVING,
        Removing = REMOVING,
        INVALID,
        Processed,
        SucCompleted,
        FailCompleted,
        CancelCompleted,
        RemovedFromGui,
        Failed
    }

    /// <summary>
    /// Job status of a work item; RUN_IN_PROGRESS (no stop asked) is the default.
    /// </summary>
    public enum WorkItemJobStatus
    {
        RUN_IN_PROGRESS = 0,
        None = RUN_IN_PROGRESS,
        CANCELING,
        Cancel = CANCELING,
        Abort = CANCELING,
        PAUSING,
        DELETING,
        Deleted = DELETING,
        Expired,
        Reserved,
        AbortEnrollment
    }

    /// <summary>
    /// Kind of a task of a device-programmer job.
    /// </summary>
    public enum TaskOpType
    {
        Unknown = 0,
        Read = 1,
        ReadData = Read,
        T_DATA_READ_RO = Read,
        Write = 2,
        WriteData = Write,
        T_DATA_WRITE = Write,
        Upgrade = 3,
        FirmwareUpgrade = Upgrade,
        T_SOFTWARE_UPGRADE = Upgrade,
        ResetPassword = 4,
        PushMD = 5,
        FWDL = 6,
        SwitchOver = 7,
        Switchover = SwitchOver,
        SWITCH_OVER = SwitchOver,
        UndoManualMode = 8,
        OP_REMOVE_TASK_CHECKPOINT = 9,
        T_CONTENT_COPY = 10
    }
}
