using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonUtility;
using Newtonsoft.Json;

namespace Pritatro.Common.CruncherModel
{
    /// <summary>
    /// used to cache information for WCF service function StartCruncher
    /// which is just used in DPCruncherSoapService !!!
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)] 
    public class JPJobData
    {
        public JPJobData()
        {
            // A new job starts as successful, so ErrorCode only changes when a later step records
            // a failure.
            this.ErrorCode = CommonErrorCode.General_Success;
            // JPData is created here so SetupByJobSummary can write into it without a null check.
            JPData = new CruncherData();
        }

        [DataMember]
        public CruncherData JPData { get; set; }


        /// <summary>
        /// Gets or sets the download result.
        /// IAsyncResult object from BeginGetPackages() call,
        /// which will be used later when EndGetPackages() get called from
        /// PP's AP.
        /// 
        /// note: this is an object that is only used in AP with WCF method,
        /// and can't be used to inter process comm.
        /// it means that after we restart DC service, this object will be 
        /// invalid. 
        /// so we need: download again!
        /// </summary>
        /// <value>The download result.</value>
        [XmlIgnore]
        [JsonIgnore]
        public IAsyncResult DownloadResult { get; set; }

        /// <summary>
        /// used to store generation error code of the au2
        /// </summary>
        [DataMember]
        public CommonErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the type of the job.
        /// </summary>
        /// <value>The type of the job.</value>
        [DataMember]
        public JobType JobType { get; set; }

        /// <summary>
        /// Serialized with the job so document generation survives a round trip of the cached
        /// record.
        /// </summary>
        [DataMember]
        public bool IsGenerateDocument { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether
        /// this job has configuration mode or not
        /// </summary>
        /// <value><c>true</c> if this instance is configuration mode job; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsConfigurationModeJob { get; set; }

        #region setup job informations

        /// <summary>
        /// Setups the by job summary.
        /// </summary>
        /// <param name="jobSummary">The job summary.</param>
        public void SetupByJobSummary(JPJobSummary jobSummary)
        {
            // Each reference is copied as-is, so JPData shares the summary's objects rather than
            // owning copies. A null jobSummary throws here before anything is set.
            this.JPData.Radio = jobSummary.Radio;
            this.JPData.Codeplug = jobSummary.Codeplug;
            this.JPData.Template = jobSummary.Template;
            this.JPData.LastCodeplug = jobSummary.LastCodeplug;
            this.JPData.Configuration = jobSummary.Configuration;
            this.JPData.Tasks = jobSummary.Tasks;
            this.JPData.IsMigrationJob = jobSummary.IsMigrationJob;
            this.JPData.IsSROJob = jobSummary.IsSROJob;
            this.JPData.ProvTables = jobSummary.ProvTables;

            // The summary states template mode, so configuration mode is its negation: a job that
            // is not template mode is treated as configuration mode.
            this.IsConfigurationModeJob = !jobSummary.IsTemplateModeJob;
            this.IsGenerateDocument = jobSummary.IsGenerateDocument;
            this.JobUuid = jobSummary.JobUuid;
            this.JobName = jobSummary.JobName;
            this.TimeStamp = jobSummary.TimeStamp;
            // JobType is derived from the task list, not copied from the summary, so it must
            // follow the Tasks assignment above and changes whenever Tasks does.
            this.JobType = DPExecutorUtility.IdentifyJobType(jobSummary.Tasks);
        }
    
    

        /// <summary>
        /// Gets or sets the job UUID.
        /// </summary>
        /// <value>The job UUID.</value>
        [DataMember]
        public Guid JobUuid { get; set; }

        /// <summary>
        /// Gets or sets the name of the job.
        /// </summary>
        /// <value>The name of the job.</value>
        [DataMember]
        public string JobName { get; set; }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>The time stamp.</value>
        [DataMember]
        public byte[] TimeStamp { get; set; }
        #endregion

        /// <summary>
        /// Gets a value indicating whether [is job exists].
        /// </summary>
        /// <value><c>true</c> if [is job exists]; otherwise, <c>false</c>.</value>
        public bool HasJob => this.TimeStamp != null;           
    }

}
