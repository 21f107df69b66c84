/*
 * Defines the data contracts exchanged with the job server: job summaries for device programmers
 * (JobSummary) and job processors (JPJobSummary), status and query results, and the update
 * requests each client type sends back. Most of them carry the job uuid together with its
 * TimeStamp bytes. They are plain serializable property bags; only two constructors prefill
 * fields. Several values that are nullable in JobSummary are plain value types in
 * DPJobUpdateRequest, where 0 or false stands in for unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// A device programmer job as the server hands it out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JobSummary
    {
        /// <summary>
        /// JPJobSummary and CruncherData reuse this nested type for their task lists.
        /// </summary>
        [Serializable]
        [DataContract]
        public class TaskSummary
        {
            [DataMember] public Guid Uuid { get; set; }
            [DataMember] public TaskType TaskType { get; set; }
            [DataMember] public Pritatro.Common.CommonEntity.TaskOpType TaskOpType { get; set; }
        }

        [DataMember] public Guid JobUuid { get; set; }
        /// <summary>
        /// Opaque version bytes of the same kind that ExecutorJobBase, JobStatusUpdateResult and
        /// the update requests carry; nothing here interprets them.
        /// </summary>
        [DataMember] public byte[] TimeStamp { get; set; }
        [DataMember] public string JobName { get; set; }
        [DataMember] public JobType JobType { get; set; }
        /// <summary>
        /// Because JobStatus has aliases, OFF and Canceled are one stored value, 3.
        /// </summary>
        [DataMember] public JobStatus JobStatus { get; set; }
        [DataMember] public CruncherStatus CruncherStatus { get; set; }
        [DataMember] public DateTime CreatedDate { get; set; }
        [DataMember] public string HostName { get; set; }

        /// <summary>
        /// ConnectionMethod bits the job may run over.
        /// </summary>
        [DataMember] public int ConnectionMethod { get; set; }
        [DataMember] public List<TaskSummary> Tasks { get; set; }

        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string ModelNumber { get; set; }
        [DataMember] public string DeviceID { get; set; }
        /// <summary>
        /// Nullable, so an absent radio id can be told apart from id 0; the other nullable members
        /// here work the same way.
        /// </summary>
        [DataMember] public long? RadioID { get; set; }
        [DataMember] public string RadioAlias { get; set; }
        [DataMember] public string ProductIdentifier { get; set; }
        [DataMember] public string ForeignIP { get; set; }
        [DataMember] public string CommunicationPassword { get; set; }
        [DataMember] public byte[] PasswordResetFileContent { get; set; }

        [DataMember] public string FirmwareVer { get; set; }
        [DataMember] public string SoftwareVersion { get; set; }
        [DataMember] public string BpFirmwareVersion { get; set; }
        [DataMember] public string CodeplugVersion { get; set; }
        [DataMember] public Guid? PbaFileUuid { get; set; }
        [DataMember] public Guid? LastSetJobUUId { get; set; }
        [DataMember] public int? SessionID { get; set; }
        [DataMember] public bool? IsSROJob { get; set; }
        [DataMember] public int? UserDefersAllowed { get; set; }

        // Firmware download over the air
        [DataMember] public double? FwdlDownloadProgress { get; set; }
        /// <summary>
        /// These and FwdlDownloadProgress above are nullable, so null means not reported, which
        /// false or 0.0 could not express; DPJobUpdateRequest's similarly named
        /// IsFWDLCodeplugWriteComplete and IsFWDLTalkgroupXcmpComplete are plain bools.
        /// </summary>
        [DataMember] public bool? IsFwdlCodeplugWriteCompleted { get; set; }
        [DataMember] public bool? IsFwdlTalkgroupXcmpCompleted { get; set; }
        [DataMember] public int? FwdLanguagePack { get; set; }
        [DataMember] public string FwdLanguagePackVersion { get; set; }
        /// <summary>
        /// Nullable here but a plain int in DPJobUpdateRequest, so copying it into a request would
        /// need a value for null; the request's default is 0.
        /// </summary>
        [DataMember] public int? FwdlFirmwareFlavorType { get; set; }
        [DataMember] public int? GroupDataJobId { get; set; }
        [DataMember] public int? DataGroupRadioAssignmentID { get; set; }
    }

    /// <summary>
    /// A job processor (cruncher) job as the server hands it out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JPJobSummary
    {
        [DataMember] public Guid JobUuid { get; set; }
        [DataMember] public string JobName { get; set; }
        [DataMember] public byte[] TimeStamp { get; set; }
        [DataMember] public List<JobSummary.TaskSummary> Tasks { get; set; }
        [DataMember] public Radio Radio { get; set; }
        [DataMember] public Codeplug Codeplug { get; set; }
        [DataMember] public Codeplug LastCodeplug { get; set; }
        [DataMember] public Template Template { get; set; }
        [DataMember] public Configuration Configuration { get; set; }
        [DataMember] public string ProvTables { get; set; }
        [DataMember] public bool IsMigrationJob { get; set; }
        [DataMember] public bool? IsSROJob { get; set; }
        [DataMember] public bool IsTemplateModeJob { get; set; }
        [DataMember] public bool IsRestoreJob { get; set; }
        [DataMember] public bool IsGenerateDocument { get; set; }
        [DataMember] public Guid? LastArchiveFileUuid { get; set; }
        /// <summary>
        /// LastArchiveFileUuid is nullable but this one is not, so a missing PBA file id reads as
        /// Guid.Empty rather than null.
        /// </summary>
        [DataMember] public Guid LastPbaFileUuid { get; set; }
    }

    /// <summary>
    /// Identifies one version of a job: the server rejects a call whose TimeStamp is stale.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ExecutorJobBase
    {
        [DataMember] public Guid JobUuid { get; set; }
        [DataMember] public byte[] TimeStamp { get; set; }
    }

    /// <summary>
    /// Result of a job status change; Timestamp is the job's new version.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JobStatusUpdateResult
    {
        [DataMember] public Guid JobUuid { get; set; }
        [DataMember] public JobStatus JobStatus { get; set; }
        [DataMember] public CruncherStatus CruncherStatus { get; set; }
        /// <summary>
        /// Spelled Timestamp here and TimeStamp elsewhere; data member names default to the
        /// property names, so the names on the wire differ too.
        /// </summary>
        [DataMember] public byte[] Timestamp { get; set; }
    }

    [Serializable]
    [DataContract]
    public class DPJobQueryResult
    {
        [DataMember] public JobSummary JobSummary { get; set; }
        [DataMember] public bool IsManagedRadio { get; set; }
    }

    /// <summary>
    /// Asks the server to add a radio it does not manage yet.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AutoAddRadioRequest
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes, so a received
        /// instance gets DeviceUniqueId only from the data.
        /// </summary>
        public AutoAddRadioRequest(string deviceUniqueId)
        {
            DeviceUniqueId = deviceUniqueId;
        }

        [DataMember] public string DeviceUniqueId { get; set; }
    }

    /// <summary>
    /// What the device programmer reports when a job ends or makes progress. Only UpdateRequest
    /// goes to the server.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UpdateDPJobData
    {
        /// <summary>
        /// Presets UpdateRequest with the connection method, so a newly built instance never has it
        /// null; a deserialized instance skips this constructor and takes UpdateRequest from the
        /// data alone.
        /// </summary>
        public UpdateDPJobData(ConnectionMethod connectionMethod)
        {
            UpdateRequest = new DPJobUpdateRequest { ConnectionMethod = connectionMethod };
        }

        /// <summary>
        /// A string here, unlike the Guid JobUuid of the other entities in this file.
        /// </summary>
        [DataMember] public string JobUuid { get; set; }
        [DataMember] public byte[] TimeStamp { get; set; }
        [DataMember] public bool IsIdenticalWrite { get; set; }
        [DataMember] public bool IsSwitchOverOnly { get; set; }
        [DataMember] public bool IsTransferJobToCompleteStatus { get; set; }
        [DataMember] public byte[] XpbaData { get; set; }
        [DataMember] public DPJobUpdateRequest UpdateRequest { get; set; }
    }

    [Serializable]
    [DataContract]
    public class DPJobUpdateRequest
    {
        /// <summary>
        /// A Guid, not Guid?, so an unset file id is Guid.Empty.
        /// </summary>
        [DataMember] public Guid FileUuid { get; set; }
        [DataMember] public string FirmwareVer { get; set; }
        [DataMember] public string PrevFirmwareVer { get; set; }
        [DataMember] public string RequestedCpVer { get; set; }
        [DataMember] public string CrunchedCpVer { get; set; }
        [DataMember] public string MaceType { get; set; }
        [DataMember] public string MaceVersion { get; set; }
        [DataMember] public int SessionID { get; set; }
        /// <summary>
        /// Typed as the Flags enum, while JobSummary and DPInfo keep the same bits in an int. For
        /// example, USB (0x1) with Wireless (0x80) is 0x81, or 129; OTA is an alias of Wireless, so
        /// it is the single value 0x80.
        /// </summary>
        [DataMember] public ConnectionMethod ConnectionMethod { get; set; }
        [DataMember] public bool IsOTAPJob { get; set; }
        [DataMember] public bool IsWiFiJob { get; set; }

        // Firmware download over the air
        [DataMember] public bool IsFWDLJob { get; set; }
        [DataMember] public bool IsFWDLCodeplugWriteComplete { get; set; }
        [DataMember] public bool IsFWDLTalkgroupXcmpComplete { get; set; }
        [DataMember] public bool IsFwdlRestartJob { get; set; }
        /// <summary>
        /// Plain ints, so 0 stands for unset where JobSummary's nullable fields would hold null.
        /// </summary>
        [DataMember] public int FwdlFirmwareFlavorType { get; set; }
        [DataMember] public int FwdLanguagePack { get; set; }
        [DataMember] public string FwdLanguagePackVersion { get; set; }
        [DataMember] public double GdgJobRadioProgress { get; set; }
        [DataMember] public int? FwdlGroupDataJobId { get; set; }
        [DataMember] public int DataGroupRadioAssignmentID { get; set; }
        /// <summary>
        /// The first letter is lowercase, unlike its siblings, and the member name on the wire
        /// keeps that spelling.
        /// </summary>
        [DataMember] public bool isGdgJobCompleted { get; set; }
    }

    /// <summary>
    /// Result of a job processor read job.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JPReadJobUpdateRequest
    {
        [DataMember] public Guid JobUuid { get; set; }
        [DataMember] public byte[] TimeStamp { get; set; }
        [DataMember] public Radio ReadingRadio { get; set; }
        [DataMember] public Codeplug ReadingCodeplug { get; set; }
        [DataMember] public Configuration ReadingConfiguration { get; set; }
        [DataMember] public Template ReadingTemplate { get; set; }
    }

    /// <summary>
    /// Result of a job processor write, restore or factory reset job.
    /// </summary>
    [Serializable]
    [DataContract]
    public class JPWriteJobUpdateRequest
    {
        [DataMember] public Guid JobUuid { get; set; }
        [DataMember] public byte[] TimeStamp { get; set; }
        [DataMember] public string FeaturesExchangeData { get; set; }
        [DataMember] public string JPWriteJobUpdateData { get; set; }
        /// <summary>
        /// A Guid rather than Guid?, so a write result without a PBA file id sends Guid.Empty.
        /// </summary>
        [DataMember] public Guid PbaFileUuid { get; set; }
    }
}
