/*
 * Carries one job's status between processes, both as a WCF data contract and as a
 * binary-serializable object, and maps each job state to one of four display severities. The
 * constructors write the private fields directly. The DataMember properties are what the data
 * contract serializer reads and writes, so the rules in the GuiCurrentState setter and in the
 * JobTaskType and ModifiedTime getters apply to callers and to contract data, but not to the
 * fields as stored. GetDisplayState reads the GuiStateAttributes on GuiState members by
 * reflection. It keeps each result in a static cache that all instances and threads share.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.Communication;
using Pritatro.CommonCPS.Server;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Pritatro.Common.GuiWcfContract
{
    /// <summary>
    /// Status record for one job as the status window sees it, carried over WCF. Both attributes
    /// are present, so the type has a DataContract serialization and also a binary one. The binary
    /// one serializes the private fields.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GuiStatusInfo
    {
        /// <summary>
        /// Binary serialization writes these fields as they are, so the getter-side rules for NoJob
        /// and UTC are not applied to that stream. A field that no constructor sets keeps its
        /// default: Guid.Empty, the zero enum member (JobPerformed or Read), zero, null or
        /// DateTime.MinValue.
        /// </summary>
        private Guid id;
        private GuiState guiCurrentState;
        private string deviceAlias;
        private string deviceId;
        private int progress;
        private DateTime createdTime;
        private DateTime jobCreatedTime;
        private DateTime modifiedTime;
        private int errCode;
        private string serialNumber;
        /// <summary>
        /// Two places can rewrite this to NoJob: the GuiCurrentState setter and the JobTaskType
        /// getter.
        /// </summary>
        private TaskType jobTaskType;
        private int switchOverDelayTime;
        private bool autoUpdateClient;

        /// <summary>
        /// Members without an explicit value are numbered by position, from Read as 0 to AUTOUPDATE
        /// as 8. ReadRO and Update are second names for 0 and 1, so a TaskType of 1 compares equal
        /// to both Write and Update.
        /// </summary>
        public enum TaskType
        {
            Read,
            Write,
            SwitchOver,
            WriteSwitchOver,
            NoJob,
            Detection,
            SoftwareUpgrade,
            Full,
            AUTOUPDATE,
            ReadRO = Read,
            Update = Write
        }

        /// <summary>
        /// The display severity of each state comes from its GuiStateAttributes and is read by
        /// GetDisplayState. A new member with no attribute is shown as Success.
        /// </summary>
        public enum GuiState
        {
            /// <summary>
            /// Members are numbered by position from JobPerformed as 0, so NoNewJob is 1 and
            /// JobFailed is 3. Inserting or removing a member shifts the number of every member
            /// after it, which changes what a stored number or a binary-serialized value decodes
            /// to.
            /// </summary>
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            JobPerformed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            NoNewJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            FinishDownloadingOfflineJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            JobFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            GuiItemExpired,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            LostConnnectionWithProxy,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            FailToCacheUploadFailedFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            AwaitingUserConfirm,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            UserConfirmed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            DownloadingFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            ReadingDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            WritingDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            CommunicatingWithDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            UploadingFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            AwaitingDownloadingFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            FinishDownloadingAndAwaitingExecutingJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            AwaitingUploadingFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            AttemptFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            NoManage,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            CacheUploadFailedFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobCanceled,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            ExcutedBeforeCanceled,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobExpired,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            ExcutedBeforeExpired,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            PushJobToRunningByDP,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            DeleteBeforeExpired,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            QueryJobFail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            DownLoadJobFail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            SetJob2RunningFail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobDelete,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobCancelledEventArrived,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobExpiredEventArrived,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobRunningEventArrived,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            JobDeletedEventArrived,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_DPCanceledDownloadedJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_Delete_AsOfflineJobImportExport,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_JobCanceledOnServer,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_ExcutedBeforeCanceled,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_CacheUploadFile,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_CacheUploadFile_JobFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OffP_CacheOfflineCancelFile,
            // States of the other program versions.
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            OfflineDLBlotProcessed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            OfflineDownloadTaskCompleted,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            OfflineJobCompletedAccepted,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            DETECTION_FAILED,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            RESCAN_FAILED,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            OfflineDownloadTaskFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            WAIT,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            DETECTING,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            BOTH_STA,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            awaitingSessionOpen,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            retrivingBasicInfo,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            waitingForDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            progressBar,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            BEGIN_UPGRADING,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            BEGIN_RESET_PASSWORD,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            PAUSING,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            RESUMING,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            REMOVING,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            Scheduled,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OFF_US,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OFF_US_BY_FMRO,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            UPDATED_BY_FMRO,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            RESCAN_OFF_US,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            progressAlertOrange,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            uploadFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Stop,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_Cancel,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_Expire,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_Fail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_Reserved,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_SwitchOverSuc,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_JobCancelFromServer,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_OfflineJobCancelByServer,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_JobCancelByServer_FromOfflineToOnline,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OfflineJobIncompletedAccepted,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            OfflineJobDeclined,
            // Names of the other program versions for the states above.
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            Completed = JobPerformed,
            /// <summary>
            /// An alias has the same number as its target. It therefore shares the target's cache
            /// entry in GetDisplayState, and reflection may report any of the names for that
            /// number. Each alias here carries the same severity as its target, so FAIL, FAILURE
            /// and JobFailed all give Failed whichever name is returned; a new alias must match its
            /// target the same way.
            /// </summary>
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            Performed = JobPerformed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            FINISH = JobPerformed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            NoJob = NoNewJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Success)]
            Finished = FinishDownloadingOfflineJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            FAIL = JobFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Failed)]
            FAILURE = JobFailed,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            Executing = CommunicatingWithDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            Running = CommunicatingWithDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            PROCESSING = CommunicatingWithDevice,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            PENDING = AwaitingUserConfirm,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            awaitingUploadingFiles = AwaitingUploadingFiles,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Processing)]
            FinishedDownloadingFiles = FinishDownloadingAndAwaitingExecutingJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Expired = JobExpired,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            DownloadFailed = DownLoadJobFail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            DownloadFilesFail = DownLoadJobFail,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            CANCELbyDP_OfflineJob = OffP_DPCanceledDownloadedJob,
            [GuiStateAttributes(GUIDisplayState = GUIDisplayState.Warning)]
            Delete_AsOfflineJobImportExport = OffP_Delete_AsOfflineJobImportExport,
        }
        /// <summary>
        /// Marks a GuiState member with the severity the window shows for it. The default
        /// constructor gives Success.
        /// </summary>
        [AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
        public sealed class GuiStateAttributes : Attribute
        {
            /// <summary>
            /// Each GuiState member uses the named form, GUIDisplayState = ..., which calls this
            /// constructor and then assigns the property.
            /// </summary>
            public GuiStateAttributes()
            {
                this.GUIDisplayState = GUIDisplayState.Success;
            }


            /// <summary>
            /// Positional form, as in [GuiStateAttributes(GUIDisplayState.Warning)]; it gives the
            /// same result as setting the property by name.
            /// </summary>
            public GuiStateAttributes(GUIDisplayState state)
            {
                this.GUIDisplayState = state;
            }

            /// <summary>
            /// Only GetDisplayState reads this, through reflection. Attribute arguments must be
            /// constants, so each member's severity is fixed in the source.
            /// </summary>
            public GUIDisplayState GUIDisplayState { get; set; }

        }

        /// <summary>
        /// Explicit values keep the numbers stable if members are reordered.
        /// </summary>
        public enum GUIDisplayState
        {
            /// <summary>
            /// Success is 0, Failed 1, Warning 2 and Processing 3; the leading zeros are plain
            /// decimal digits in C#, not octal.
            /// </summary>
            Success = 00,
            Failed = 01,
            Warning = 02,
            Processing = 03,
            /// <summary>
            /// Second names for Failed and Processing, so comparing a GetDisplayState result with
            /// FAILURE gives the same answer as comparing it with Failed.
            /// </summary>
            FAILURE = Failed,
            Running = Processing
        }            

        /// <summary>
        /// Cache for GetDisplayState, filled lazily and never cleared; GetDisplayState locks it.
        /// </summary>
        static Dictionary<GuiState, GUIDisplayState> _mapState = new Dictionary<GuiState, GUIDisplayState>();

        /// <summary>
        /// createdTime defaults to the current UTC time. The full constructor overwrites it with
        /// createdTimeVal.
        /// </summary>
        public GuiStatusInfo()
        {
            // Deserialization does not run this constructor, so a deserialized object takes
            // createdTime from the stream rather than from the clock.
            createdTime = DateTime.UtcNow;
        }

        /// <summary>
        /// An item that is no job of a radio, such as the client's own update: paccenter is shown
        /// as its name.
        /// </summary>
        public GuiStatusInfo(Guid idVal, GuiState guiCurrStateVal, TaskType jobTaskTypeVal, string deviceAliasVal, string deviceIdVal, int switchOverDelayMinVal, DateTime createdTimeVal, DateTime jobCreatedTimeVal, DateTime modifiedTimeVal, int errCodeVal, string snVal, string modelNumberVal, string paccenter, int progress, bool isAutoTriggered)
            : this(idVal, guiCurrStateVal, jobTaskTypeVal, deviceAliasVal, deviceIdVal, progress, createdTimeVal, jobCreatedTimeVal, modifiedTimeVal, errCodeVal, snVal, modelNumberVal, default(Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod), paccenter, switchOverDelayMinVal, isAutoTriggered)
        {
        }

        /// <summary>
        /// Every constructor except the parameterless one ends here. The parameter order differs
        /// from the shorter overload: here progressVal is sixth and switchOverDelayMinVal
        /// fifteenth, while there they swap places. That overload also passes the zero
        /// ConnectionMethod, uses paccenter as jobNameVal and passes isAutoTriggered as
        /// autoUpdateClientVal.
        /// </summary>
        public GuiStatusInfo(Guid idVal, GuiState guiCurrStateVal, TaskType jobTaskTypeVal, string deviceAliasVal, string deviceIdVal, int progressVal, DateTime createdTimeVal, DateTime jobCreatedTimeVal, DateTime modifiedTimeVal, int errCodeVal, string snVal, string modelNumberVal, Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod connMethod, string jobNameVal, int switchOverDelayMinVal,bool autoUpdateClientVal)
        {
            // This is overwritten by createdTimeVal below, so the caller's value wins.
            createdTime = DateTime.UtcNow;
            // Fields are assigned directly instead of through GuiCurrentState, so an object built
            // with NoManage or NoNewJob keeps jobTaskType as passed. The JobTaskType getter turns
            // it into NoJob on the first read.
            id = idVal;
            guiCurrentState = guiCurrStateVal;
            jobTaskType = jobTaskTypeVal;
            deviceAlias = deviceAliasVal;
            deviceId = deviceIdVal;
            progress = progressVal;
            createdTime = createdTimeVal;
            jobCreatedTime = jobCreatedTimeVal;
            modifiedTime = modifiedTimeVal;
            errCode = errCodeVal;
            serialNumber = snVal;
            // These three go through auto-properties with no checks, so a null model number or job
            // name is stored as null.
            this.ModelNumber = modelNumberVal;
            this.ConnMethod = connMethod;
            this.JobName = jobNameVal;
            this.switchOverDelayTime = switchOverDelayMinVal;
            this.autoUpdateClient = autoUpdateClientVal;
        }

        /// <summary>
        /// Guid.Empty if never set; the setter accepts any value, including one already used by
        /// another item.
        /// </summary>
        [DataMember]
        public Guid Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        [DataMember]
        public GuiState GuiCurrentState
        {
            get
            {
                return guiCurrentState;
            }
            set
            {
                guiCurrentState = value;
                // NoManage and NoNewJob mean there is no job. Setting either state forces the task
                // type to NoJob, so a later JobTaskType assignment in the other order can be
                // undone.
                if (guiCurrentState == GuiState.NoManage || guiCurrentState == GuiState.NoNewJob)
                {
                    // GuiState.NoJob is an alias of NoNewJob, so assigning it triggers this too.
                    // Other states leave jobTaskType alone: moving from NoNewJob to WritingDevice
                    // keeps NoJob until JobTaskType is set again.
                    jobTaskType = TaskType.NoJob;
                }
            }
        }
        [DataMember]
        public TaskType JobTaskType
        {
            get
            {
                // This is enforced again on read. After deserialization, a JobTaskType value set
                // before GuiCurrentState still reads as NoJob for these states.
                if (guiCurrentState == GuiState.NoManage || guiCurrentState == GuiState.NoNewJob)
                {
                    // This getter writes the field, so a read changes the object, and a later
                    // binary serialization then stores NoJob too. For example, contract data
                    // carrying NoManage and Write reads back a JobTaskType of NoJob.
                    jobTaskType = TaskType.NoJob;
                }
                return jobTaskType;
            }
            set
            {
                jobTaskType = value;
            }
        }

        [DataMember]
        public string DeviceAlias
        {
            get
            {
                return deviceAlias;
            }
            set
            {
                deviceAlias = value;
            }
        }
        
        [DataMember]
        public string DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        [DataMember]
        public int Progress
        {
            get
            {
                return progress;
            }
            // Stored with no range check, so any int, negative ones included, is kept.
            set
            {
                progress = value;
            }
        }

        /// <summary>
        /// Returned without the UTC conversion that ModifiedTime applies, so its Kind is whatever
        /// the caller or stream supplied; JobCreatedTime behaves the same way.
        /// </summary>
        [DataMember]
        public DateTime CreatedTime
        {
            get
            {
                return createdTime;
            }
            set
            {
                createdTime = value;
            }
        }

        [DataMember]
        public DateTime JobCreatedTime
        {
            get
            {
                return jobCreatedTime;
            }
            set
            {
                jobCreatedTime = value;
            }
        }

        [DataMember]
        public DateTime ModifiedTime
        {
            get
            {
                // The value is converted to UTC on read. A value of Kind Unspecified is treated as
                // local time. A value already in UTC is returned unchanged.
                return modifiedTime.ToUniversalTime();
            }
            set
            {
                // Stored with its original Kind; only the getter converts. For example, a Local
                // value of 10:00 on a machine at UTC+2 reads back as 08:00 with Kind Utc. The data
                // contract serializer goes through the getter and sends 08:00 UTC, while binary
                // serialization sends the raw Local value.
                modifiedTime = value;
            }
        }
        [DataMember]
        public int ErrCode
        {
            get
            {
                return errCode;
            }
            set
            {
                errCode = value;
            }
        }

        /// <summary>
        /// The data contract uses the property name SN and binary serialization uses the field name
        /// serialNumber. Renaming one changes only one of the two wire forms.
        /// </summary>
        [DataMember]
        public string SN
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }

        [DataMember]
        public String ModelNumber { get; set; }

        /// <summary>
        /// The shorter constructor leaves this at the zero value of ConnectionMethod.
        /// </summary>
        [DataMember]
        public ConnectionMethod ConnMethod { get; set; }

        /// <summary>
        /// Holds paccenter when the shorter constructor is used.
        /// </summary>
        [DataMember]
        public String JobName { get; set; }

        /// <summary>
        /// The contract name SwitchOverDelayMinutes differs from the field name
        /// switchOverDelayTime. The value is kept unchanged, with no check for zero or negative
        /// input.
        /// </summary>
        [DataMember]
        public int SwitchOverDelayMinutes { 
            get 
            {
                return switchOverDelayTime;
            }                
            set
            {                
                switchOverDelayTime = value;                
            }
        }

        /// <summary>
        /// False unless set; the shorter constructor fills it from isAutoTriggered.
        /// </summary>
        [DataMember]
        public bool AutoUpdateClient
        {
            get 
            {
                return autoUpdateClient;
            }
            set 
            {
                autoUpdateClient = value;
            }
        }


   
        /// <summary>
        /// Returns the display severity for a GuiState, using the member's GuiStateAttributes. The
        /// result is cached per state. For example, AttemptFailed gives Warning and WritingDevice
        /// gives Processing.
        /// </summary>
        public static GUIDisplayState GetDisplayState(GuiState state)
        {
            // Called from WCF and worker threads at once; the cache is shared.
            lock (_mapState)
            {
            // Lookup and fill both run under the lock. If two threads ask for the same new state,
            // the first computes it and the second finds it cached.
            if (_mapState.ContainsKey(state))
            {
                return _mapState[state];
            }

            // Kept when the member has no attribute or when reflection inside the try throws.
            GUIDisplayState displayState = GUIDisplayState.Success;

            Type type = typeof(GuiState);
            // For a value that is not a defined member, GetEnumName returns null and GetMember
            // then throws outside the try.
            String name = type.GetEnumName(state);
            // For an enum member name this returns the single public static field of that name.
            MemberInfo[] memInfo = type.GetMember(name);

            try
            {
                // Only the first member is examined, because both paths through the body break.
                foreach (var member in memInfo)
                {
                    // With inherit false only this field's own attributes count, and AllowMultiple
                    // false allows at most one, so index 0 is the only candidate.
                    var attributes = (GuiStateAttributes[])member.GetCustomAttributes(typeof(GuiStateAttributes), false);
                    // A member with no attribute keeps the Success default.
                    if (attributes == null || attributes.Length == 0)
                        break;

                    // Example: state 3 yields the name JobFailed, FAIL or FAILURE. Each of these
                    // carries Failed, so Failed is cached under key 3.
                    displayState = attributes[0].GUIDisplayState;
                    break;
                }
            }
            catch (Exception)
            {
            }

            // The result is cached even when it fell back to Success, so reflection runs once per
            // state.
            _mapState[state] = displayState;
            // The result is an enum value, so callers cannot change the cached entry through it.
            return displayState;
            }
        }


    }
}
