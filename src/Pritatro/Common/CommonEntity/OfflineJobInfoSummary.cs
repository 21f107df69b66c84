using System;
using System.Runtime.Serialization;
using Pritatro.Common.JPDP_Resources;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// An offline job as the device programmer stores it and shows it to GUI clients.
    /// </summary>
    [Serializable]
    [DataContract]
    public class OfflineJobInfoSummary
    {
        [DataMember] public string JobUuid { get; set; }
        [DataMember] public JobSummary JobSmmry { get; set; }
        [DataMember] public string DeviceID { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string RadioAlias { get; set; }
        [DataMember] public string JobName { get; set; }
        [DataMember] public int JobType { get; set; }
        [DataMember] public OfflineJobDownloadStatus DownloadStatus { get; set; }
        [DataMember] public bool IsSucceeded { get; set; }
        [DataMember] public string PackageName { get; set; }
        [DataMember] public string FullPackageName { get; set; }
        [DataMember] public string Comments { get; set; }
        [DataMember] public bool IsDeviceOperationStarted { get; set; }

        /// <summary>
        /// The running text once the job started on a radio, else the download status.
        /// </summary>
        public string JobStatusString
        {
            get { return IsDeviceOperationStarted ? RMDeviceMontior.OffP_Status_JobRunning : DownloadStatus.ToString(); }
        }
    }
}
