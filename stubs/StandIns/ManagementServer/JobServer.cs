/*
 * Serves the IJobServer operations by looking up the caller's Session through the current
 * operation's session id and passing most requests, tagged with that session's name, to the
 * DataStore.Instance that Program sets before the host opens. Several operations instead answer
 * with a fixed value (an empty list, null, false or the argument unchanged) or only record the
 * request. OpenSession drops any session already held under the same id before adding the new one.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.JobServerContract;
using Pritatro.CommonCPS.ServerCallbackContract;

namespace StandIns.ManagementServer
{
    /// <summary>
    /// One instance for all channels (Mono's per-session instances share an unlocked table that
    /// breaks when two sessions start together); a channel's session is found by its session id. No
    /// operation throws: under Mono a fault does not reach a
    /// duplex client (it arrives as a broken channel or a timeout, and the program then drops the
    /// channel and reconnects), so a refused request gets the empty answer its caller already
    /// handles (null, false, an empty list) and a line in results/log.txt.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class JobServer : IJobServer
    {
        private static Session session
        {
            get { return Sessions.Find(OperationContext.Current.SessionId); }
        }

        private static DataStore Store
        {
            get { return DataStore.Instance; }
        }

        private static string Who
        {
            get { return session == null ? "(no session)" : session.Name; }
        }

        /// <summary>
        /// The client machine: running job-processor jobs belong to it.
        /// </summary>
        private static string Machine
        {
            get { return session?.Info?.ClientId ?? Who; }
        }

        #region Session

        public void Ping()
        {
        }

        public void OpenSession(string clientUuid, ClientInfo clientInfo, bool isMainChannel)
        {
            if (session != null)
            {
                Sessions.Remove(session, "reopened");
            }
            Sessions.Add(new Session
            {
                ClientUuid = clientUuid,
                Info = clientInfo,
                IsMainChannel = isMainChannel,
                Callback = OperationContext.Current.GetCallbackChannel<IServerCallback>(),
                SessionId = OperationContext.Current.SessionId,
                Channel = OperationContext.Current.Channel
            });
        }

        public void CloseSession()
        {
            if (session != null)
            {
                Sessions.Remove(session, "closed");
            }
        }

        public List<Group> ListGroups()
        {
            var groups = Store.ListGroups();
            Log.Console(Who + " ListGroups: " + groups.Count + " group(s)");
            return groups;
        }

        public List<KeyValuePair<int, long>> ListOTAPKeyKettle()
        {
            return new List<KeyValuePair<int, long>>();
        }

        public Dictionary<string, string> ListPreSharedKeyKettle()
        {
            return Store.ListPreSharedKeyKettle();
        }

        #endregion

        #region Files

        public RMFile GetFile(Guid fileUuid)
        {
            return Store.GetFile(Who, fileUuid);
        }

        public byte[] GetFileContentEnhancement(RMFile file, int offset, int count)
        {
            return Store.GetFileContent(Who, file == null ? Guid.Empty : file.Uuid, offset, count);
        }

        public RMFile AddFileEnhancement(Guid jobUuid, FileType fileType, Guid fileUuid, int offset, byte[] block, int blockLength, long totalLength, string sha256Hash)
        {
            return Store.AddFile(Who, jobUuid, fileType, fileUuid, offset, block, blockLength, totalLength, sha256Hash);
        }

        #endregion

        public void JobFailed(Guid jobUuid, int errorCode)
        {
            Store.JobFailed(Who, jobUuid, errorCode);
        }

        #region Job processor jobs

        public JPJobSummary GetNextJPJob()
        {
            return Store.GetNextJPJob(Who, Machine);
        }

        public void PrecheckedCodeplugForJob(JPWriteJobUpdateRequest request)
        {
            Store.FinishJPJob(Who, "PrecheckedCodeplugForJob", request?.JobUuid ?? Guid.Empty, request?.TimeStamp, request);
        }

        public void PopulateCodeplugForJob(JPReadJobUpdateRequest request)
        {
            Store.FinishJPJob(Who, "PopulateCodeplugForJob", request?.JobUuid ?? Guid.Empty, request?.TimeStamp, request);
        }

        public void ResetRunningJpJobsToAwaiting()
        {
            Store.ResetRunningJpJobsToAwaiting(Who, Machine);
        }

        public void UpdatePCRPackage(PCRPackage package)
        {
            Store.RecordOnly(Who, "UpdatePCRPackage", package, "package " + package?.PackageName + " " + package?.PackageVersion);
        }

        public Package AddPCRPackage(PCRPackage package, bool overwrite)
        {
            Store.RecordOnly(Who, "AddPCRPackage", package, "package " + package?.PackageName + " " + package?.PackageVersion);
            return package;
        }

        /// <summary>
        /// The stand-in keeps no package catalogue.
        /// </summary>
        public Package GetPCRPackageByNameVersion(PCRPackageRequest request)
        {
            return null;
        }

        public List<Package> ListPCRPackages(PackageType packageType, string filter)
        {
            return new List<Package>();
        }

        #endregion

        #region Device programmer jobs

        public List<JobSummary> ListPendingDPJobs(int connectionMethods, int pageIndex, int pageSize)
        {
            return Store.ListPendingDPJobs(Who, connectionMethods, pageIndex, pageSize);
        }

        public List<JobSummary> ListRunningFwdlDPJobs()
        {
            return Store.ListRunningFwdlDPJobs();
        }

        public List<JobSummary> ListWiredPendingAndSchedulingDPJob()
        {
            return Store.ListWiredPendingAndSchedulingDPJob();
        }

        public JobSummary GetJobSummaryForDP(Guid jobUuid)
        {
            return Store.GetJobSummaryForDP(jobUuid);
        }

        public List<DPJobQueryResult> QueryPendingDPJobByID(DeviceIDType idType, List<string> idList)
        {
            return Store.QueryPendingDPJobByID(Who, idType, idList);
        }

        public bool DPLockJob(Guid jobUuid, byte[] timeStamp)
        {
            return Store.DPLockJob(Who, jobUuid, timeStamp);
        }

        public void DPUnlockJob(Guid jobUuid, byte[] timeStamp)
        {
            Store.DPUnlockJob(Who, jobUuid, timeStamp);
        }

        public JobStatusUpdateResult DPStartJob(Guid jobUuid, byte[] timeStamp, bool autoRevertJobStatus)
        {
            return Store.DPStartJob(Who, jobUuid, timeStamp, autoRevertJobStatus);
        }

        public JobStatusUpdateResult DPPendJob(Guid jobUuid, byte[] timeStamp)
        {
            return Store.DPPendJob(Who, jobUuid, timeStamp);
        }

        public byte[] DPDeleteCompletedWriteTask(Guid jobUuid, Guid taskUuid, int sessionId)
        {
            return Store.DPDeleteCompletedWriteTask(Who, jobUuid, taskUuid, sessionId);
        }

        public JobStatusUpdateResult DPUpdateFWDLProgressJob(Guid jobUuid, byte[] timeStamp, DPJobUpdateRequest updateRequest)
        {
            return Store.DPUpdateFWDLProgressJob(Who, jobUuid, timeStamp, updateRequest);
        }

        public void DPFinishJob(Guid jobUuid, byte[] timeStamp, DPJobUpdateRequest updateRequest)
        {
            Store.DPFinishJob(Who, jobUuid, timeStamp, updateRequest);
        }

        public List<Guid> CheckCanceledOrRemovedJobs(List<Guid> jobUuids)
        {
            return Store.CheckCanceledOrRemovedJobs(jobUuids);
        }

        /// <summary>
        /// The server's check whether a radio holds licensed features: no feature is licensed here.
        /// </summary>
        public bool CheckRadioFeatures(string serialNumber, List<int> featureNames)
        {
            return false;
        }

        /// <summary>
        /// The stand-in issues no licences.
        /// </summary>
        public void GetLicense(string id, out byte[] response)
        {
            Store.RecordOnly(Who, "GetLicense", null, "no licence for " + id);
            response = null;
        }

        public bool AutoAddDevice(AutoAddRadioRequest request)
        {
            return Store.AutoAddDevice(Who, request?.DeviceUniqueId);
        }

        /// <summary>
        /// No conversion here: the file stays the same.
        /// </summary>
        public Guid ReplaceCVNWithOMAP(Guid cvnFileUuid)
        {
            Store.RecordOnly(Who, "ReplaceCVNWithOMAP", null, "file " + cvnFileUuid + " kept");
            return cvnFileUuid;
        }

        #endregion
    }
}
