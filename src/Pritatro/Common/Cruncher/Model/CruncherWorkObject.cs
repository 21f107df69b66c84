using Pritatro.Common.CommonEntity;
using Pritatro.Common.CruncherModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Pritatro.Common.CommonUtility;
using Pritatro.Common.Communication.CommonUtil;
using Newtonsoft.Json;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Cruncher.Model
{
    /// <summary>
    /// Binary-serialized via [Serializable] and JSON-serialized via the JsonProperty fields; the
    /// two formats persist different sets of members.
    /// </summary>
    [Serializable]
    public class CruncherWorkObject : IWorkObject, IResourceObject
    {        
        private WorkStatus workStatus = WorkStatus.INITIAL_STATUS;
        private WorkGUID workID = new WorkGUID();
        private bool _isSucceed = true;

        /// <summary>
        /// Excluded from binary serialization, so it comes back as its default value after a
        /// restore.
        /// </summary>
        [NonSerialized] private WorkListItemStatus _workListItemStatus;

        private WorkItemJobStatus _workItemJobStatus;

        /// <summary>
        /// Stored under the key "JobType" so the private field survives a JSON round trip, while
        /// the public JobType property is ignored.
        /// </summary>
        [JsonProperty("JobType")]
        private ExecutorJobType _jobType;

        [JsonProperty("JPJobData")]
        private JPJobData _jpJobData;

        /// <summary>
        /// Not binary-serialized, so after a restore ServerError is null even though the
        /// constructor sets it.
        /// </summary>
        [NonSerialized] private ServerErrorStatus _serverStatus;
        public CruncherWorkObject()
        {          
            ServerError = new ServerErrorStatus();
            PackagesDownloadAsyncResult = null;
        }

        /// <summary>
        /// Init must be called before JobType or PacType are read; both dereference _jpJobData
        /// without a null check.
        /// </summary>
        public void Init(JPJobData jpJobData, ExecutorJobType exeType)
        {

            this._jpJobData = jpJobData;
            this._jobType = exeType;
        }

        public JPJobData GetJpJobData()
        {
            return this._jpJobData;
        }

        public WorkStatus WorkStatus
        {
            get => workStatus;
            set => workStatus = value;
        }

        /// <summary>
        /// Job type
        /// compatible cpsE
        /// </summary>
        [JsonIgnore]
        public ExecutorJobType JobType
        {
            get
            {
                // For JP_JOB the stored value is only a marker; the concrete type comes from the
                // job data's own JobType. Any other stored value is returned unchanged.
                if (_jobType == ExecutorJobType.JP_JOB)
                {
                    return  Pritatro.Executor.CommonUtility.ExecutorUtility.FromJobTypeToExecutorType(_jpJobData.JobType);
                }
                return _jobType;
            }
             
        }

        /// <summary>
        /// IsGenerateTemplate: only generate template file, not Au2
        /// </summary>
        public bool IsGenerateTemplate { get; set; }

        public WorkGUID WorkID => workID;

        /// <summary>
        /// order is not good, this is a log level flag
        /// not work with work result
        /// </summary>
        public bool IsSucceed
        {
            get => _isSucceed;
            set => _isSucceed = value;
        }

        /// <summary>
        /// WorkListItemStatus (Active/Inactive)
        /// </summary>
        [JsonIgnore]
        public WorkListItemStatus WorkListItemStatus
        {
            get => _workListItemStatus;
            set => _workListItemStatus = value;
        }

        /// <summary>
        /// is reuse of cruncherclient, same as cps
        /// </summary>
        public WorkItemJobStatus JobStatus
        {
            get => _workItemJobStatus;
            set => _workItemJobStatus = value;
        }

        public string FilePath { get; set; }

        /// <summary>
        /// indicate this work object is waiting resource to work
        /// will be used to avoid submit new work in same job,
        /// which will lead to hang in /AnalyzeCodeplug
        /// </summary>
        public bool WorkingResource { get; set; }

        /// <summary>
        /// WIll be set to true when work item being executed by CruncherClient
        /// It means that the work item has been assigned with an executor
        /// </summary>
        public bool ExecutingResource { get; set; }

        [JsonIgnore]
        public string JobUuid
        {
            get
            {
                // Returns an empty string rather than null when no job data is attached, so
                // callers can compare or log without a null check.
                if(_jpJobData != null)
                    return _jpJobData.JobUuid.ToString();
                else
                    return "";
            }
        }

        [JsonIgnore]
        public bool IsConfigurationModeJob
        {
            get {
                bool result = false;
                // JPData must also be present, so a job record without data never counts as
                // configuration mode.
                if (_jpJobData != null && _jpJobData.JPData != null && _jpJobData.IsConfigurationModeJob)
                {
                    result = true;
                }
                return result;
            }
        }

        [JsonIgnore]
        public PACType PacType
        { get
            {
                // Unlike DeviceID, this throws instead of returning a default, so callers must
                // handle a missing Radio.
                if (_jpJobData != null &&  _jpJobData.JPData != null &&  _jpJobData.JPData.Radio != null)
                {
                    // ProductFamily.Value is read without a check, so a Radio without a product
                    // family throws here too.
                    ProductFamily productFamily = (ProductFamily)_jpJobData.JPData.Radio.ProductFamily.Value;
                    return CommonUtility.ProductFamilyConverter.Instance.ToPacType(productFamily);
                }
                else
                {
                    throw new InvalidOperationException("cannot get PACType");
                }


            }
        }

        [JsonIgnore]
        public string DeviceID
        {
            get
            {
                // Any missing link in the chain, including a null DeviceID, yields an empty
                // string.
                if (_jpJobData != null && _jpJobData.JPData != null && _jpJobData.JPData.Radio != null && _jpJobData.JPData.Radio.DeviceID != null)
                {
                    return _jpJobData.JPData.Radio.DeviceID;
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// SR: Scalable JP
        /// Lib generate package error.
        /// </summary>
        public CommonErrorCode ErrorCode
        {
            get; set;
        }

        /// <summary>
        /// For Engineering settings
        /// </summary>
        [JsonIgnore]
        public ServerErrorStatus ServerError { 
            get {
                return _serverStatus; 
            } 
            set {
                _serverStatus = value;
            }
        }

        /// <summary>
        /// The async handle cannot cross a process boundary, so it is excluded from JSON and binary
        /// serialization. After a restore it is null and the download has to be started again.
        /// </summary>
        [JsonIgnore]
        public IAsyncResult PackagesDownloadAsyncResult { 
            get{ return _packagesDownloadAsyncResult; } 
            set { 
                _packagesDownloadAsyncResult = value; 
            } 
        } [NonSerialized]
        private IAsyncResult _packagesDownloadAsyncResult;

        /// <summary>
        /// Json.NET writes a dictionary keyed by Package but cannot read it back, so while the item
        /// is written (upload cache file) the job data's package contents travel here as pairs.
        /// </summary>
        [JsonProperty("PackagesContent")]
        private List<KeyValuePair<Package, byte[]>>[] _packagesContent;

        [OnSerializing]
        private void PackagesContentToPairs(StreamingContext context)
        {
            var data = _jpJobData?.JPData;
            if (data != null)
            {
                _packagesContent = new[] { data.VAPackagesContent?.ToList(), data.TTSVAPackagesContent?.ToList(),
                    data.CACertificatesPackagesContent?.ToList(), data.DVRSFilesContent?.ToList() };
                data.VAPackagesContent = data.TTSVAPackagesContent = data.CACertificatesPackagesContent = data.DVRSFilesContent = null;
            }
        }

        [OnSerialized]
        private void PackagesContentBackFromPairs(StreamingContext context)
        {
            PackagesContentFromPairs(context);
        }

        /// <summary>
        /// Json.NET takes a method with one callback attribute only.
        /// </summary>
        [OnDeserialized]
        private void PackagesContentFromPairs(StreamingContext context)
        {
            var data = _jpJobData?.JPData;
            if (data != null && _packagesContent != null && _packagesContent.Length == 4)
            {
                data.VAPackagesContent = _packagesContent[0]?.ToDictionary(x => x.Key, x => x.Value);
                data.TTSVAPackagesContent = _packagesContent[1]?.ToDictionary(x => x.Key, x => x.Value);
                data.CACertificatesPackagesContent = _packagesContent[2]?.ToDictionary(x => x.Key, x => x.Value);
                data.DVRSFilesContent = _packagesContent[3]?.ToDictionary(x => x.Key, x => x.Value);
            }
            _packagesContent = null;
        }
    }
}
