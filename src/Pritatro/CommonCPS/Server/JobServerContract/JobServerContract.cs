using System;
using System.Collections.Generic;
using System.ServiceModel;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.ServerCallbackContract;

namespace Pritatro.CommonCPS.Server.JobServerContract
{
    /// <summary>
    /// The management server's job service, one session per channel. A client opens the session
    /// with OpenSession and receives server events on IServerCallback. Faults carry
    /// CommonExceptionData.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IServerCallback), SessionMode = SessionMode.Required)]
    public interface IJobServer
    {
        #region Session

        [OperationContract]
        void Ping();

        /// <summary>
        /// clientInfo is a DPInfo or a JPInfo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void OpenSession(string clientUuid, ClientInfo clientInfo, bool isMainChannel);

        [OperationContract]
        void CloseSession();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<Group> ListGroups();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<KeyValuePair<int, long>> ListOTAPKeyKettle();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        Dictionary<string, string> ListPreSharedKeyKettle();

        #endregion

        #region Files

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        RMFile GetFile(Guid fileUuid);

        /// <summary>
        /// At most count bytes of the file from offset.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        byte[] GetFileContentEnhancement(RMFile file, int offset, int count);

        /// <summary>
        /// Stores one block of the file fileUuid: the first blockLength bytes of block at offset.
        /// Every block carries the whole file's length and SHA-256 (hex).
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        RMFile AddFileEnhancement(Guid jobUuid, FileType fileType, Guid fileUuid, int offset, byte[] block, int blockLength, long totalLength, string sha256Hash);

        #endregion

        #region All jobs

        /// <summary>
        /// errorCode is a CommonErrorCode value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void JobFailed(Guid jobUuid, int errorCode);

        #endregion

        #region Job processor jobs

        /// <summary>
        /// Null when no job waits.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        JPJobSummary GetNextJPJob();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void PrecheckedCodeplugForJob(JPWriteJobUpdateRequest request);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void PopulateCodeplugForJob(JPReadJobUpdateRequest request);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void ResetRunningJpJobsToAwaiting();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void UpdatePCRPackage(PCRPackage package);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        Package AddPCRPackage(PCRPackage package, bool overwrite);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        Package GetPCRPackageByNameVersion(PCRPackageRequest request);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<Package> ListPCRPackages(PackageType packageType, string filter);

        #endregion

        #region Device programmer jobs

        /// <summary>
        /// connectionMethods is a set of ConnectionMethod bits; pageIndex counts from 1.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<JobSummary> ListPendingDPJobs(int connectionMethods, int pageIndex, int pageSize);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<JobSummary> ListRunningFwdlDPJobs();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<JobSummary> ListWiredPendingAndSchedulingDPJob();

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        JobSummary GetJobSummaryForDP(Guid jobUuid);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<DPJobQueryResult> QueryPendingDPJobByID(DeviceIDType idType, List<string> idList);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        bool DPLockJob(Guid jobUuid, byte[] timeStamp);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void DPUnlockJob(Guid jobUuid, byte[] timeStamp);

        /// <summary>
        /// The result carries the job's new Timestamp.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        JobStatusUpdateResult DPStartJob(Guid jobUuid, byte[] timeStamp, bool autoRevertJobStatus);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        JobStatusUpdateResult DPPendJob(Guid jobUuid, byte[] timeStamp);

        /// <summary>
        /// Returns the job's new timestamp.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        byte[] DPDeleteCompletedWriteTask(Guid jobUuid, Guid taskUuid, int sessionId);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        JobStatusUpdateResult DPUpdateFWDLProgressJob(Guid jobUuid, byte[] timeStamp, DPJobUpdateRequest updateRequest);

        /// <summary>
        /// updateRequest is null for an identical write or a switch-over only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void DPFinishJob(Guid jobUuid, byte[] timeStamp, DPJobUpdateRequest updateRequest);

        /// <summary>
        /// The subset of jobUuids that were cancelled or removed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        List<Guid> CheckCanceledOrRemovedJobs(List<Guid> jobUuids);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        bool CheckRadioFeatures(string serialNumber, List<int> featureNames);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        void GetLicense(string id, out byte[] response);

        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        bool AutoAddDevice(AutoAddRadioRequest request);

        /// <summary>
        /// Returns the uuid of the file that replaces cvnFileUuid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CommonExceptionData))]
        Guid ReplaceCVNWithOMAP(Guid cvnFileUuid);

        #endregion
    }
}
