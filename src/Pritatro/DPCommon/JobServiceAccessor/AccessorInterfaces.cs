/*
 * Declares, without implementing, the management-server calls of the two hosts and of the
 * configuration side. IDPServerAccessor inherits every member of IExecutorJobService, so one
 * accessor object serves both the shared connect, availability and key-listing calls and the
 * device programmer's job calls. IConfigServerAccessor stands apart and returns PingResultEnum
 * results and radio groups. DownlaodItemParam is the per-file value in the array that
 * AsyncDownloadPackages takes.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.DPCommon.JobServiceAccessor
{
    /// <summary>
    /// The management-server calls that both hosts make.
    /// </summary>
    public interface IExecutorJobService
    {
        event ServerConnectEvent ServerConnectEventHandler;
        bool Connect();
        void JobFailed(Guid jobUuid, CommonErrorCode errorCode);
        bool Testavailble();
        bool CheckServerAvailable();
        List<KeyValuePair<int, long>> ListOTAPKeyKettle();
        Dictionary<string, string> ListPreSharedKeyKettle();
    }

    /// <summary>
    /// The management-server calls of the device programmer.
    /// </summary>
    public interface IDPServerAccessor : IExecutorJobService
    {
        List<JobSummary> ListPendingDPJobs(int connectionMethods);
        JobSummary GetJobSummaryForDP(Guid jobUuid);
        List<JobSummary> ListRunningFwdlDPJobs();
        List<DPJobQueryResult> QueryJobForDevice(DeviceIDType idType, List<string> idList);
        List<JobSummary> ListWiredPendingAndSchedulingDPJob();
        List<string> CheckCanceledOrRemovedJobs(List<string> downloadedStatusOffJobUuids);
        bool LockJob(ExecutorJobBase jobInfo);
        void UnlockJob(ExecutorJobBase jobInfo);
        /// <summary>
        /// Callers that omit autoRevertJobStatus pass true. An optional parameter's default is
        /// compiled into each caller, so changing it here reaches a caller only once that caller is
        /// rebuilt.
        /// </summary>
        JobStatusUpdateResult StartExecutingJob(ExecutorJobBase jobInfo, bool autoRevertJobStatus = true);
        JobStatusUpdateResult RollbackJob(ExecutorJobBase jobInfo);
        JobStatusUpdateResult UpdateFWDLProgressJob(UpdateDPJobData dpJobData);
        void FinishJob(UpdateDPJobData dpJobData);
        byte[] DeleteCompletedTaskFromJob(Guid jobUuid, Guid taskUuid, int sessionId);
        byte[] DownloadLastPBA(string pbaFileUuid, TaskOpType taskType);
        /// <summary>
        /// Completion is reported only through the returned IAsyncResult, so a caller must wait on
        /// it or poll it before relying on the download.
        /// </summary>
        IAsyncResult AsyncDownloadPackages(string JobUuid, KeyValuePair<string, DownlaodItemParam>[] itemlist);
        void GetLicense(string ID, out byte[] response);
        bool PerformAutoAddDevice(AutoAddRadioRequest request);
        Guid ReplaceCVNWithOMAP(Guid cvnFileUuid);
    }

    /// <summary>
    /// The configuration window's and GUI service's server calls: the connection test and the
    /// radio groups.
    /// </summary>
    public interface IConfigServerAccessor
    {
        /// <summary>
        /// Callers that omit the optional arguments pass empty strings and serviceMode true. As
        /// with any optional parameter, these defaults are fixed in each caller when it is built.
        /// </summary>
        PingResultEnum Ping(string RMServerIP, string RMSeverPort, string oneTimePassword = "", bool serviceMode = true, string testConnetionAuthMethod = "", string cruncherCpsPath = "");
        List<Group> GetRadioGroupsFromServer(string ip, string port, string oneTimePassword, string authMethod);
    }

    /// <summary>
    /// Result of a connection test; the server-side and window-side names of one result share a
    /// value.
    /// </summary>
    public enum PingResultEnum
    {
        /// <summary>
        /// Zero is SUCCESS, so default(PingResultEnum) or a field never assigned reads as a
        /// successful test.
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// Success, Failed and AuthenticationFail share values with SUCCESS, FAIL and OTP_INVALID.
        /// A switch can therefore list only one name of each pair, and ToString may return either
        /// name.
        /// </summary>
        Success = SUCCESS,
        FAIL = 1,
        Failed = FAIL,
        UNREACHABLE = 2,
        ERROR_CONNECT_TO_SERVER_OR_REQUEST_TIMEOUT = 3,
        OTP_INVALID = 4,
        AuthenticationFail = OTP_INVALID,
        OTP_EXPIRED = 5,
        OTP_ALREADY_USED = 6,
        VersionIncompatible = 7,
        CertificateTypeNotConfigured = 8,
        InvalidAppConfigCertificatesSection = 9,
        AmbiguousCertificatesFound = 10
    }

    /// <summary>
    /// How one file of a package download is fetched and kept.
    /// </summary>
    public class DownlaodItemParam
    {
        public int Size { get; set; }
        public bool NeedPersistent { get; set; }
        public bool NeedCacheCode { get; set; }
        public string CacheCode { get; set; }
    }
}
