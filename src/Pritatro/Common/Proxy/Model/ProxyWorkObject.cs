/*
 * Carries one unit of proxy work: the linked device, an optional job summary, the task list,
 * status flags and the attached PBA and device files. The full constructor starts a fresh work
 * item through InitiWork, while the two Prepare methods reshape an object for an offline job or a
 * cancelled offline job. When a job summary is present it supplies the timestamp, job uuid and
 * session id; otherwise local values are used. Every assignment to LinkedDevice raises that
 * device's linked work item count, so the device can tell how many work objects point at it.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace Pritatro.Common.Proxy.Model
{
    [Serializable]
    public class ProxyWorkObject : IWorkObject, IResourceObject
    {
        public bool WorkingResource { get; set; }
        public bool ExecutingResource { get; set; }

        /// <summary>
        /// Aliased enum names such as SessionId and BirsSessionId share the value of
        /// WRITE_SESSION_ID, so they read and write the same entry.
        /// </summary>
        public Dictionary<AddtionsInfoConstKey, string> AdditionInfoList { get; set; } = new Dictionary<AddtionsInfoConstKey, string>();

        public PbaObject Pba { get; set; }
        public DeviceInfo DevInfo { get; set; }
        public bool IsOfflineJob { get; set; }

        public bool IsDpCanceledOfflineJob { get; set; }

        public ConnectionMethod ConnectionType { get; set; }
        public CommonErrorCode ErrorCode { get; set; }

        public bool IsSucceed { get; set; }

        public WorkStatus WorkStatus { get; set; }

        public WorkStatus LastWorkStatus { get; set; }

        [JsonProperty(Order = 2)]
        public byte[] TimeStamp
        {
            get;
            set;
        }

        public bool IsOTAPValidationFailed { get; set; }

        /// <summary>
        /// Excluded from binary serialization, and its property is JsonIgnore'd, so the list status
        /// is not persisted and comes back as the enum default.
        /// </summary>
        [NonSerialized]
        private WorkListItemStatus _workListItemStatus;
        [JsonIgnore]
        public WorkListItemStatus WorkListItemStatus { get { return _workListItemStatus; } set { _workListItemStatus = value; } }

        public WorkItemJobStatus JobStatus { get; set; }

        public WorkGUID WorkID { get; set; }

        /// <summary>
        /// Setting a non-null summary also copies its TimeStamp; Order 1 puts
        /// it before TimeStamp (Order 2) when serialized.
        /// </summary>
        [JsonProperty(Order = 1)]
        public JobSummary JobSummary
        {
            get => _jobSummary;
            set
            {
                _jobSummary = value;
                if (_jobSummary != null)
                    this.TimeStamp = _jobSummary.TimeStamp;
            }
        }
        /// <summary>
        /// Empty string when there is no job summary, otherwise the summary's uuid as text.
        /// </summary>
        [JsonIgnore]
        public string JobUuid { get { return _jobSummary != null ? _jobSummary.JobUuid.ToString() : ""; } }
        /// <summary>
        /// The fallback session id is persisted under the name SessionId through this private
        /// field, while the public property is JsonIgnore'd.
        /// </summary>
        [JsonProperty("SessionId")]
        private ushort _sessionId;
        /// <summary>
        /// Reads prefer the summary's session id when it has a value; the setter writes only the
        /// fallback field, so with such a summary a value set here is not seen until the summary is
        /// gone or has no id.
        /// </summary>
        [JsonIgnore]
        public ushort SessionId { get { return (_jobSummary != null && _jobSummary.SessionID.HasValue) ? (ushort)_jobSummary.SessionID.Value : _sessionId; } set { _sessionId = value; } }

        private IDeviceBase linkedDevice;
        public IDeviceBase LinkedDevice
        {
            get
            {
                return linkedDevice;
            }
            // Each non-null assignment increments the device's count, including repeated
            // assignment of the same device; the previously linked device's count is not touched
            // here.
            set
            {
                linkedDevice = value;
                linkedDevice?.IncreaseLinkedWorkItemCount();
            }
        }
        public Dictionary<string, string> PreSharedKeys { get; set; }

        [JsonIgnore]
        public bool HaveJob => (JobSummary != null);
        [JsonIgnore]
        public bool HavePBA => PbaFileInfo != null;
        [JsonIgnore]
        public bool HaveDeviceInfo => DeviceFileInfo != null;

        public Tasks Task { get; set; }
        /// <summary>
        /// Requires a job summary; reading it without one throws NullReferenceException.
        /// </summary>
        [JsonIgnore]
        public byte[] PasswordResetFileContent { get { return this._jobSummary.PasswordResetFileContent; } }
        private JobSummary _jobSummary;
        public FileInfo PbaFileInfo { get; set; }
        public FileInfo DeviceFileInfo { get; set; }
        public DateTime WorkCreateTime { get; set; }
        public DateTime WorkLastOpTime { get; set; }
        public bool ReadyToWork { get; set; }
        [JsonIgnore]
        public ServerErrorStatus ServerError { get => _serverStatus; set { _serverStatus = value; } }
        [NonSerialized]
        private ServerErrorStatus _serverStatus;

        public bool IsJobStatusRunning { get; set; }
        [JsonIgnore]
        public bool IsOnlySwitchOverJob
        {
            get
            {
                //CPS-14902: current task is swith over
                return (null != Task) && (1 == Task.TasksCount) && (Task.TasksList[0].TaskOpType == TaskOpType.SWITCH_OVER);
            }
        }

        /// <summary>
        /// Reads the first task, so Task must be set and hold at least one entry; otherwise the
        /// access throws.
        /// </summary>
        [JsonIgnore]
        public TaskOpType MajorTaskType
        {
            get { return this.Task.TasksList[0].TaskOpType; }
        }

        /// <summary>
        /// Every status other than RUN_IN_PROGRESS counts as stopped.
        /// </summary>
        [JsonIgnore]
        public bool IsJobStop => (JobStatus != WorkItemJobStatus.RUN_IN_PROGRESS);

        [NonSerialized]
        private IAsyncResult _packagesDownloadAsyncResult;
        [JsonIgnore]
        public IAsyncResult PackagesDownloadAsyncResult { get { return _packagesDownloadAsyncResult; } set { _packagesDownloadAsyncResult = value; } }


        /// <summary>
        /// Leaves PreSharedKeys null and WorkID unset until setters fill them.
        /// </summary>
        public ProxyWorkObject()
        {
        }

        /// <summary>
        /// Does not call InitiWork, so WorkID, WorkCreateTime and ServerError stay at their
        /// defaults.
        /// </summary>
        public ProxyWorkObject(ConnectionMethod connType)
        {
            this.ConnectionType = connType;
            this.PackagesDownloadAsyncResult = null;
            this.IsOfflineJob = this.IsDpCanceledOfflineJob = false;
            this.WorkingResource = false;
            this.ExecutingResource = false;
            PreSharedKeys = new Dictionary<string, string>();
        }

        /// <summary>
        /// The summary is stored in the field, bypassing the JobSummary setter, so TimeStamp is not
        /// copied from it; the radio goes through LinkedDevice and so has its count incremented.
        /// </summary>
        public ProxyWorkObject(IDeviceBase radio, WorkStatus status, ConnectionMethod connType, JobSummary jobSum = null, bool readyToWork = true)
        {
            this.ConnectionType = connType;
            LinkedDevice = radio;
            _jobSummary = jobSum;
            this.ReadyToWork = readyToWork;
            this.InitiWork(status);
            this.ServerError = new ServerErrorStatus();
            this.PackagesDownloadAsyncResult = null;
            this.IsOfflineJob = this.IsDpCanceledOfflineJob = false;
            this._workListItemStatus = WorkListItemStatus.INVALID;
            this.WorkingResource = false;
            this.ExecutingResource = false;
            PreSharedKeys = new Dictionary<string, string>();
        }

        /// <summary>
        /// The radio must be non-null: it is marked Online, linked (incrementing its count) and
        /// supplies the connection type; the object becomes a ready, succeeded offline job.
        /// </summary>
        public void PrepareOfflineWorkObjectParams(IDeviceBase radio, DeviceInfo deviceInfo)
        {
            this.DevInfo = deviceInfo;
            radio.RadioStatus = DeviceStatus.Online;
            this.LinkedDevice = radio;
            this.ServerError = new ServerErrorStatus();
            this.PackagesDownloadAsyncResult = null;

            this.IsSucceed = true;
            this.IsOfflineJob = true;
            this.IsDpCanceledOfflineJob = false;
            this.ReadyToWork = true;
            this.ConnectionType = radio.ConnectionType;
        }

        /// <summary>
        /// Marks a cancelled offline job as failed: ERROR status, not running, both offline flags
        /// set, and ReadyToWork left true.
        /// </summary>
        public void PrepareOfflineWorkObjectParams_ForCancel(IDeviceBase radio)
        {
            this.IsSucceed = false;
            this.LinkedDevice = radio;
            this.WorkStatus = WorkStatus.ERROR;
            this.IsJobStatusRunning = false;
            this.IsOfflineJob = true;
            this.IsDpCanceledOfflineJob = true;
            this.ReadyToWork = true;
        }

        public void AddPBAInfo(FileInfo pbaInfo)
        {
            PbaFileInfo = pbaInfo;
        }

        public void RemovePBAInfo()
        {
            PbaFileInfo = null;
        }

        public void AddDeviceInfo(FileInfo devInfo)
        {
            this.DeviceFileInfo = devInfo;
        }

        public void RemoveDeviceInfo()
        {
            this.DeviceFileInfo = null;
        }

        public override string ToString()
        {
            // A null WorkID or RadioIdentific prints as empty text because string concatenation
            // treats null as empty; without a linked device the default type name is returned.
            if (LinkedDevice != null)
            {
                return "[WorkID] = " + this.WorkID?.ToString() + " || " +
                                                     "[WorkStatus] = " + this.WorkStatus.ToString() + " || " +
                                                     "[RadioIdentifier] = " + this.LinkedDevice.RadioIdentific?.ToString();
            }

            return base.ToString();

        }

        /// <summary>
        /// Two objects are equal when they are the same reference, or when both carry job summaries
        /// with the same JobUuid; an object without a summary equals only itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool temp;

            var other = obj as ProxyWorkObject;
            if (base.Equals(obj))
                temp = true;
            else if (null != other && (null != other._jobSummary) && (null != _jobSummary))
                temp = (_jobSummary.JobUuid == other._jobSummary.JobUuid);
            else
                temp = false;

            return temp;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gives the work a new WorkID and a UTC creation time, clears task and file info so
        /// HavePBA and HaveDeviceInfo start false, and presets IsSucceed to true.
        /// </summary>
        void InitiWork(WorkStatus status)
        {
            this.WorkID = new WorkGUID();
            this.WorkStatus = status;
            this.WorkCreateTime = System.DateTime.UtcNow;
            this.Task = null;
            this.PbaFileInfo = null;
            this.DeviceFileInfo = null;
            this.IsSucceed = true;
        }


        /// <summary>
        /// Ordered task list; the parameterless constructor reserves capacity 1, and TasksList is
        /// get-only, so tasks are added in place with AddTask.
        /// </summary>
        [Serializable]
        public class Tasks
        {
            public Tasks()
            {
                TasksList = new List<TaskContent>(1);
            }

            public Tasks(int capacity)
            {
                TasksList = new List<TaskContent>(capacity);
            }

            public bool IsIdentical
            {
                get;
                set;
            }
            public List<TaskContent> TasksList { get; }

            public int TasksCount
            {
                get { return TasksList.Count; }
            }

            public void AddTask(TaskContent task)
            {
                this.TasksList.Add(task);

            }

        }

        /// <summary>
        /// One task: its uuid and operation type.
        /// </summary>
        [Serializable]
        public class TaskContent
        {
            public TaskContent(Guid uuid, TaskOpType taskOpType)
            {
                this.Uuid = uuid;
                this.TaskOpType = taskOpType;
            }

            public Guid Uuid { get; set; }
            public TaskOpType TaskOpType { get; set; }
        }
    }
}
