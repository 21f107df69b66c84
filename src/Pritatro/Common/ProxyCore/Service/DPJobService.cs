/*
 * Connects proxy work objects to a server accessor for the whole life of a device job. It finds
 * the job for a radio by serial number, downloads its last PBA and referenced packages into local
 * storage, moves the job through running, pending and completed states, and builds the finish
 * request according to the major task type. The work object is the shared state: QueryJob attaches
 * the JobSummary that later download and finish calls read, and each server call that returns a
 * timestamp stores it back on the work object for the next request. Server faults are logged and
 * rethrown as they are, while the public wrappers turn other exceptions into
 * CustomException<AdaptorLayerExpArg>.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLib;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.Common.RMServer;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;
using Task = System.Threading.Tasks.Task;

namespace Pritatro.Common.ProxyCore.Service
{
    /// <summary>
    /// Implements both job service interfaces over one IDPServerAccessor; it holds no per-job state
    /// of its own, since everything job-specific lives on the work object passed in.
    /// </summary>
    public class DPJobService : IDPJobService, IJobService
    {
        /// <summary>
        /// Supplies PACsType, SequenceFirst and the proxy and PBA folder paths read by the methods
        /// below.
        /// </summary>
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Extension given to the local PBA file written by CPToFile.
        /// </summary>
        private const string FilePbaPostfix = ".XML";

        public DPJobService(IDPServerAccessor serverAccessor, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            ServerAccessor = serverAccessor;
            _logger = logger;
        }

        #region Properties

        /// <summary>
        /// Every server round trip in this class goes through this accessor, which is fixed at
        /// construction.
        /// </summary>
        public IDPServerAccessor ServerAccessor { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns true only when all three hold: the connection is OTAP, the configured PAC type
        /// is MassUpdate, and the job's firmware version equals the radio's reported software
        /// version. For example, an OTAP MassUpdate job for "R2.1" on a radio already reporting
        /// "R2.1" gives true, while a USB connection gives false without LinkedDevice being read.
        /// </summary>
        public bool CanMoveServerTransferJobToCompleteState(JobSummary jobSummary, ProxyWorkObject item)
        {
            var workFlowOtapChange = false;
            if (item.ConnectionType == ConnectionMethod.OTAP && _appConfiguration.PACsType == PACType.MassUpdate)
            {
                if (jobSummary.FirmwareVer == item.LinkedDevice.RadioIdentific.SoftwareVersion)
                {
                    workFlowOtapChange = true;
                }
            }
            return workFlowOtapChange;
        }

        /// <summary>
        /// The server removes the task from the job and returns a new timestamp, which replaces the
        /// work item's timestamp so the next request carries the current value.
        /// </summary>
        public void MarkTaskAsCompleted(ProxyWorkObject workItem, ProxyWorkObject.TaskContent task, ushort sessionId)
        {
            byte[] timestamp = ServerAccessor.DeleteCompletedTaskFromJob(Guid.Parse(workItem.JobUuid), task.Uuid, sessionId);

            workItem.TimeStamp = timestamp;
        }

        /// <summary>
        /// In DST scenario, the job will be in transferred state after job data packages download
        /// complete, wait for scanning devices completed, retransfer the job to performed state.
        /// </summary>
        /// <param name="jobSummary"></param>
        public bool IsJobInTransferredState(JobSummary jobSummary)
        {
            return jobSummary.JobStatus == JobStatus.Transferred;
        }

        /// <summary>
        /// Builds a finish request from the summary's JobUuid and TimeStamp, not from the work
        /// item's timestamp, and marks it as an OTAP job when the connection is OTAP.
        /// </summary>
        public UpdateDPJobData UpdateJobRequestToMoveTransferredToPerformed(ProxyWorkObject item, JobSummary jobSummary)
        {
            var updateJobReq = new UpdateDPJobData(item.ConnectionType)
            {
                JobUuid = jobSummary.JobUuid.ToString(),
                TimeStamp = jobSummary.TimeStamp
            };

            // Set for every request built here, whatever the connection type.
            updateJobReq.IsTransferJobToCompleteStatus = true;

            if ((item != null) && item.ConnectionType == ConnectionMethod.OTAP)
            {
                updateJobReq.UpdateRequest.IsOTAPJob = true;
            }

            return updateJobReq;
        }

        /// <summary>
        /// Queries the server for the radio's job, then filters the result. A transferred job is
        /// reported as NoJob, and a job whose connection method does not fit the item's connection
        /// type is also NoJob. Otherwise the job's tasks and summary are copied onto the work item.
        /// When the object is not a ProxyWorkObject, item is null and the resulting exception is
        /// wrapped by the general catch.
        /// </summary>
        public JobQueryResult QueryJob(IWorkObject workObject)
        {
            var item = workObject as ProxyWorkObject;
            try
            {
                var id = item.LinkedDevice.DeviceID;
                var result = QueryJobForSingleDevice(DeviceIDType.RadioSerialNumber, id, out var jobSummary);
                // A job in Transferred state is never handed out for execution. The server is
                // asked to finish it only when CanMoveServerTransferJobToCompleteState holds;
                // otherwise it is left as is.
                if ((result == JobQueryResult.FailedOrSuccess) && IsJobInTransferredState(jobSummary))
                {
                    result = JobQueryResult.NoJob;
                    if (CanMoveServerTransferJobToCompleteState(jobSummary, item))
                    {
                        var updateJobReq = UpdateJobRequestToMoveTransferredToPerformed(item, jobSummary);
                        ServerAccessor.FinishJob(updateJobReq);
                    }
                }
                if (result == JobQueryResult.FailedOrSuccess)
                {
                    if (!ConfigUtilities.IsConnTypeCompatibleWithJob(item.ConnectionType, jobSummary.ConnectionMethod))
                    {
                        result = JobQueryResult.NoJob;
                    }
                    else
                    {
                        // Task details from the summary are converted through DPUtility and
                        // transferred into the item. The summary is attached so that
                        // DownloadLastPBA, CPToFile and the finish path can read it later.
                        var tasks = DPUtility.OutputTaskDetails(jobSummary.Tasks, _logger);
                        item = DPUtility.TasksInfosTransfer(item, tasks);
                        item.JobSummary = jobSummary;
                    }
                }

                return result;
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Exception occured when querying job from RM Server: {0}", exp.Message),
                   LogLevel.LogError);
                throw;
            }
            catch (Exception exp)
            {
                _logger.Loging("Query Job Exception: " + exp.Message, LogLevel.LogError);
                // The enum is converted to int and back, which leaves the value unchanged. The
                // message combines the formatted exception with the item's text, which is empty
                // when item is null.
                int adaptorName = Convert.ToInt32(AdaptorName.DBImportProcess);
                string methodName = "QueryJobForDevice";
                string message = Pritatro.DPCommon.CommonUtility.DPExecutorUtility.FormatExpMsg(exp, true) + item?.ToString();
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg((AdaptorName)adaptorName, methodName, message));
            }
        }

        /// <summary>
        /// Sends a one-element ID list and reads only the first entry of the reply. A null or empty
        /// reply gives NoJob with jobSummary null. An entry without a summary gives NoJob for a
        /// managed radio and NoManage otherwise. Any summary present gives FailedOrSuccess.
        /// </summary>
        private JobQueryResult QueryJobForSingleDevice(
            DeviceIDType idType,
            string ID,
            out JobSummary jobSummary)
        {
            jobSummary = null;
            var ids = new List<string>() { ID };
            var jobSummarList = ServerAccessor.QueryJobForDevice(idType, ids);
            if (jobSummarList == null || jobSummarList.Count == 0)
            {
                _logger.Loging("Server Error: DPJobQueryResult == null", LogLevel.LogWarning);
                return JobQueryResult.NoJob;
            }

            jobSummary = jobSummarList[0].JobSummary;
            if (jobSummary == null)
            {
                if (jobSummarList[0].IsManagedRadio)
                {
                    _logger.Loging("Query job result: NoJob", LogLevel.LogInfo);
                    return JobQueryResult.NoJob;
                }
                _logger.Loging("Query job result: NoManage", LogLevel.LogInfo);
                return JobQueryResult.NoManage;
            }
            // The serial number is upper-cased with invariant rules, so "abc123" becomes "ABC123".
            // Empty serials, and summaries whose product identifier is exactly "LEX F10", keep the
            // serial as received. Both paths return FailedOrSuccess.
            if (string.IsNullOrEmpty(jobSummary.SerialNumber) || jobSummary.ProductIdentifier == "LEX F10")
            {
                return JobQueryResult.FailedOrSuccess;
            }
            jobSummary.SerialNumber = jobSummary.SerialNumber.ToUpperInvariant();
            return JobQueryResult.FailedOrSuccess;
        }

        /// <summary>
        /// Needs workItem.JobSummary, which QueryJob sets. A null download is logged and returned
        /// as null. Otherwise CPToFile splits the payload, writes the PBA locally, and its path is
        /// wrapped in a FileInfo.
        /// </summary>
        public FileInfo DownloadLastPBA(ProxyWorkObject workItem, TaskOpType taskType)
        {
            try
            {
                var pbaFile = ServerAccessor.DownloadLastPBA(workItem.JobSummary.PbaFileUuid.ToString(), taskType);
                if (pbaFile == null)
                {
                    _logger.Loging(" Download last PBA failed: " + workItem.JobSummary.PbaFileUuid.ToString(), LogLevel.LogError);
                    return null;
                }

                _logger.Loging("ConnectionType=" + workItem.ConnectionType.ToString(), LogLevel.LogInfo);
                return new FileInfo(CPToFile(workItem, pbaFile, taskType));
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Exception occured when download last PBA: {0}", exp.Message), LogLevel.LogError);
                throw;
            }
            catch (Exception exp)
            {
                int adaptorName = Convert.ToInt32(AdaptorName.DBImportProcess);
                string methodName = "DownloadLastPBA";
                string message = DPExecutorUtility.FormatExpMsg(exp, true) + workItem;
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg((AdaptorName)adaptorName, methodName, message));
            }
        }

        /// <summary>
        /// Download packages for the workItem.
        /// </summary>
        /// <param name="pacType"></param>
        /// <param name="taskType"></param>
        /// <param name="proxyWorkItem"></param>
        public void DownloadPackages(PACType pacType, TaskOpType taskType, ProxyWorkObject proxyWorkItem)
        {
            // All download work happens in DownloadPackages_Logic. This wrapper only maps
            // exceptions, in the same way as the other public methods.
            try
            {
                DownloadPackages_Logic(pacType, taskType, proxyWorkItem);
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture,
                    "Exception occured when download packages: {0}", exp.Message), LogLevel.LogError);
                throw;
            }
            catch (Exception exp)
            {
                int adaptorName = Convert.ToInt32(AdaptorName.DBImportProcess);
                string methodName = "DownloadPackages";
                string message = DPExecutorUtility.FormatExpMsg(exp, true) + proxyWorkItem;
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg((AdaptorName)adaptorName, methodName, message));
            }
        }

        /// <summary>
        /// Only Write and PushMD tasks do anything here; any other task type returns without a
        /// server call. It requires PbaFileInfo to point at the PBA on disk. It fetches the
        /// pre-shared keys, starts downloading every file the PBA references, and repoints the PBA
        /// at the job's storage folder.
        /// </summary>
        public void DownloadPackages_Logic(PACType pacType, TaskOpType taskType, ProxyWorkObject proxyWorkItem)
        {
            if (taskType == TaskOpType.Write || taskType == TaskOpType.PushMD)
            {
                proxyWorkItem.PreSharedKeys = ServerAccessor.ListPreSharedKeyKettle();

                PbaObject pbaObj = PbaObject.DeserializeFrom(proxyWorkItem.PbaFileInfo.FullName);
                var files = pbaObj.FindFiles();

                if (files.Count != 0)
                {
                    List<string> downloadItems = new List<string>();

                    // Each id is added once, so the download list holds no duplicate request.
                    foreach (string id in files.Keys)
                    {
                        if (!downloadItems.Contains(id))
                        {
                            downloadItems.Add(id);
                        }
                    }

                    // Every entry is sent with Size 0, in the same order as downloadItems.
                    KeyValuePair<string, DownlaodItemParam>[] idPamras = new KeyValuePair<string, DownlaodItemParam>[downloadItems.Count];
                    int i = 0;
                    foreach (string file in downloadItems)
                    {
                        KeyValuePair<string, DownlaodItemParam> idParam = new KeyValuePair<string, DownlaodItemParam>(file, new DownlaodItemParam() { Size = 0 });
                        idPamras[i] = idParam;

                        i++;
                    }

                    // The download runs asynchronously, and its handle is kept on the work item so
                    // other code can wait for it or check it.
                    proxyWorkItem.PackagesDownloadAsyncResult = ServerAccessor.AsyncDownloadPackages(proxyWorkItem.JobUuid, idPamras);

                    // Only MassUpdate PushMD over OTAP blocks here until the download ends. If the
                    // async state holds a CommonException, that exception is thrown. In every
                    // other case the method goes on while packages are still arriving.
                    if ((pacType == PACType.MassUpdate) && (taskType == TaskOpType.PushMD) && (proxyWorkItem.ConnectionType == ConnectionMethod.OTAP))
                    {
                        proxyWorkItem.PackagesDownloadAsyncResult.AsyncWaitHandle.WaitOne();

                        object result = proxyWorkItem.PackagesDownloadAsyncResult.AsyncState;
                        if (result is CommonException)
                        {
                            _logger.Loging("object result = proxyWorkItem.PackagesDownloadAsyncResult.AsyncState;", LogLevel.LogInfo);
                            throw ((CommonException)result);
                        }
                    }

                    // Each file id is mapped to Storage/JobUuid/id, so a job "J1" with file "F7"
                    // points at Storage/J1/F7. The paths are replaced whether or not the download
                    // has finished.
                    Dictionary<string, string> combinedFiles = new Dictionary<string, string>();
                    foreach (string id in files.Keys)
                    {
                        string downloadPackageFilePath = Path.Combine(RMServer.Configuration.Storage, proxyWorkItem.JobUuid, id);
                        combinedFiles.Add(id, downloadPackageFilePath);
                    }
                    pbaObj.ReplaceFilesPath(combinedFiles);
                }

                // Files held in memory by the PBA are written under the job's storage folder. The
                // PBA is saved back to its original path only when paths were replaced or this
                // step reports a change, so an untouched PBA is not rewritten.
                var isChanged = pbaObj.GenerateFileFromMemory(Path.Combine(RMServer.Configuration.Storage, proxyWorkItem.JobUuid));
                if (files.Count != 0 || isChanged)
                {
                    pbaObj.Serialize(proxyWorkItem.PbaFileInfo.FullName);
                }
            }
        }

        public void FinishJob(IWorkObject workObject)
        {
            // The direct cast throws InvalidCastException for any other IWorkObject.
            ProxyWorkObject pwb = (ProxyWorkObject)workObject;
            UpdateDPJobStatus(pwb);
        }

        /// <summary>
        /// Starts the job on the server and stores the returned timestamp. The flag passed is false
        /// only for an OTAP firmware connection whose first task is PushMD, and true in all other
        /// cases. IsJobStatusRunning is set only after the server call succeeds.
        /// </summary>
        public void UpdateJobStatusToRunning(ProxyWorkObject workItem)
        {
            try
            {
                //If OTAP and WorkObject is configured for firmware update with a PushMD first task, start the job with false instead of true.
                if (workItem.ConnectionType == ConnectionMethod.OTAP && workItem.DevInfo?.ConnectionInfo != null &&
               workItem.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.OTAP_FIRMWARE &&
               workItem.Task != null && workItem.Task.TasksList != null && workItem.Task.TasksList.FirstOrDefault() != null &&
               workItem.Task.TasksList[0].TaskOpType == TaskOpType.PushMD)
                {
                    workItem.TimeStamp = ServerAccessor.StartExecutingJob(ConvertExecutorJobBase(workItem),false).Timestamp;
                }
                else
                {
                    workItem.TimeStamp = ServerAccessor.StartExecutingJob(ConvertExecutorJobBase(workItem), true).Timestamp;
                }
                workItem.IsJobStatusRunning = true;
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Exception occured when update job status to running: {0}", exp.Message), LogLevel.LogError);
                workItem.ServerError.ServerErrorType = ServerErrorType.BadRequest;
                workItem.ServerError.ServerErrorCode = exp.Detail.ErrorCode;
                throw new CommonException(exp.Detail);
            }
            catch (Exception exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Communication Exception occured when update job status to running: {0}", exp.Message), LogLevel.LogError);
                workItem.ServerError.ServerErrorType = ServerErrorType.ServerNotAvailable;
                workItem.ServerError.ServerErrorCode = CommonErrorCode.ServerNotAvailable;
                int adaptorName = Convert.ToInt32(AdaptorName.DBImportProcess);
                string methodName = "UpdateJobStatusToRunning";
                string message = Pritatro.DPCommon.CommonUtility.DPExecutorUtility.FormatExpMsg(exp, true) + workItem;
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg((AdaptorName)adaptorName, methodName, message));
            }
        }

        /// <summary>
        /// JobUuid must be a GUID string; new Guid throws FormatException for anything else.
        /// </summary>
        private CommonCPS.Server.EntityModel.ExecutorJobBase ConvertExecutorJobBase(ProxyWorkObject workItem)
        {
            return new Pritatro.CommonCPS.Server.EntityModel.ExecutorJobBase()
            {
                JobUuid = new Guid(workItem.JobUuid),
                TimeStamp = workItem.TimeStamp
            };
        }

        /// <summary>
        /// Rolls the job back on the server. The work item's timestamp changes only when the
        /// rollback succeeds; failures are logged and rethrown.
        /// </summary>
        public void UpdateJobStatusToPending(ProxyWorkObject workItem)
        {
            try
            {
                workItem.TimeStamp = ServerAccessor.RollbackJob(ConvertExecutorJobBase(workItem)).Timestamp;
            }
            catch (Exception exp)
            {
                _logger.Loging(Pritatro.DPCommon.CommonUtility.DPExecutorUtility.FormatExpMsg(exp, true), LogLevel.LogError);
                throw;
            }
        }

        /// <summary>
        /// Finishes the job on the server only when CanMoveServerTransferJobToCompleteState holds;
        /// otherwise nothing is sent. The request takes its timestamp from JobSummary, not from the
        /// work item.
        /// </summary>
        public void UpdateJobStatusToCompleted(ProxyWorkObject workItem)
        {
            try
            {
                if (CanMoveServerTransferJobToCompleteState(workItem.JobSummary, workItem))
                {
                    var updateJobReq = UpdateJobRequestToMoveTransferredToPerformed(workItem, workItem.JobSummary);
                    ServerAccessor.FinishJob(updateJobReq);
                }
            }
            catch (Exception exp)
            {
                _logger.Loging(DPExecutorUtility.FormatExpMsg(exp, true), LogLevel.LogError);
                throw;
            }
        }

        /// <summary>
        /// Reports the failure and error code directly, with no logging or exception mapping here.
        /// </summary>
        public void UploadErrorCode(IWorkObject workItem, CommonErrorCode errorCode)
        {
            ServerAccessor.JobFailed(new Guid(workItem.JobUuid), errorCode);
        }

        /// <summary>
        /// Seeds the finish request with the item's JobUuid and latest timestamp, then adds fields
        /// by major task type. Any task type not listed in the switch is finished with only those
        /// seeded fields.
        /// </summary>
        private void UpdateDPJobStatus(ProxyWorkObject workItem)
        {
            try
            {
                var updateJobReq = new UpdateDPJobData(workItem.ConnectionType)
                {
                    JobUuid = workItem.JobUuid,
                    TimeStamp = workItem.TimeStamp,
                };

                switch (workItem.MajorTaskType)
                {
                    case TaskOpType.Write:
                    case TaskOpType.PushMD:
                        UpdateWriteOrUpgradeJobData(workItem, updateJobReq);
                        break;
                    case TaskOpType.Read:
                        UpdateReadJobData(workItem, updateJobReq);
                        break;
                    case TaskOpType.Switchover:
                        UpdateSwitchoverJobData(workItem, updateJobReq);
                        break;
                }

                ServerAccessor.FinishJob(updateJobReq);
            }
            catch (FaultException<CommonExceptionData> exp)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Exception occured when querying job from RM Server: {0}", exp.Message),
                    LogLevel.LogError);
                throw;
            }
            catch (Exception exp)
            {
                int adaptorName = Convert.ToInt32(AdaptorName.DBImportProcess);
                string methodName = "WirelessUpdateCPForProxy";
                string message = Pritatro.DPCommon.CommonUtility.DPExecutorUtility.FormatExpMsg(exp, true) + workItem;
                throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg((AdaptorName)adaptorName, methodName, message));
            }
        }

        /// <summary>
        /// Sets the switchover-only flag only when the job type is Switchover; otherwise the
        /// request stays as seeded.
        /// </summary>
        private void UpdateSwitchoverJobData(ProxyWorkObject workItem, UpdateDPJobData updateJobReq)
        {
            if (workItem.JobSummary.JobType == JobType.Switchover)
            {
                _logger.Loging("Upload CP For Proxy Switchover only.", LogLevel.LogInfo);
                updateJobReq.IsSwitchOverOnly = true;
            }
        }

        /// <summary>
        /// Under MassUpdate with device info present, the Mace hardware type and version are
        /// copied. The cast throws InvalidCastException if DevInfo is not an AstroDeviceInfo. The
        /// combined PBA and device info are attached for every read.
        /// </summary>
        private void UpdateReadJobData(ProxyWorkObject workItem, UpdateDPJobData updateJobReq)
        {
            _logger.Loging("Upload CP for Proxy by Read.", LogLevel.LogInfo);
            // Support :  Upgrade To MOTSecure DP and Backward
            if (workItem.DevInfo != null && _appConfiguration.PACsType == PACType.MassUpdate)
            {
                updateJobReq.UpdateRequest.MaceType = ((AstroDeviceInfo)workItem.DevInfo).MaceSecureHardwareType;
                updateJobReq.UpdateRequest.MaceVersion = ((AstroDeviceInfo)workItem.DevInfo).MaceSecureHardwareVersion;
            }

            updateJobReq.XpbaData = CombinePbaAndDeviceInfo(workItem);
        }

        /// <summary>
        /// Fills version, session and connection details for Write and PushMD finishes. Each null
        /// or empty version string is sent as "". An absent session id is sent as 0.
        /// </summary>
        private void UpdateWriteOrUpgradeJobData(ProxyWorkObject workItem, UpdateDPJobData updateJobReq)
        {
            _logger.Loging("Upload CP For Proxy By Write.", LogLevel.LogInfo);
            // Identical writes and upgrades handed to the firmware download queue store no session id.
            if (workItem.AdditionInfoList.TryGetValue(AddtionsInfoConstKey.SessionId, out var sessionId))
            {
                // A stored session id overrides the summary's value. It is parsed with invariant
                // culture, so a non-numeric string throws FormatException.
                workItem.JobSummary.SessionID = int.Parse(sessionId, CultureInfo.InvariantCulture);
            }

            updateJobReq.UpdateRequest.FirmwareVer = (string.IsNullOrEmpty(workItem.JobSummary.FirmwareVer) ? "" : workItem.JobSummary.FirmwareVer);
            updateJobReq.UpdateRequest.PrevFirmwareVer = (string.IsNullOrEmpty(workItem.DevInfo.SoftwareVersion) ? "" : workItem.DevInfo.SoftwareVersion);
            updateJobReq.UpdateRequest.RequestedCpVer = (string.IsNullOrEmpty(workItem.JobSummary?.CodeplugVersion) ? "" : workItem.JobSummary.CodeplugVersion);
            updateJobReq.UpdateRequest.CrunchedCpVer = (string.IsNullOrEmpty(workItem.Pba?.CodeplugData?.CPVersion) ? "" : workItem.Pba.CodeplugData.CPVersion);
            updateJobReq.UpdateRequest.SessionID = (!workItem.JobSummary.SessionID.HasValue) ? 0 : (int)(workItem.JobSummary.SessionID);
            updateJobReq.UpdateRequest.IsOTAPJob = (workItem.ConnectionType == ConnectionMethod.OTAP);
            // The check is case-sensitive: only a device instance containing "WiFi" marks the job
            // as Wi-Fi.
            updateJobReq.UpdateRequest.IsWiFiJob = workItem.DevInfo.ConnectionInfo?.DeviceInstance != null && workItem.DevInfo.ConnectionInfo.DeviceInstance.Contains("WiFi");
            // Same firmware-plus-first-task-PushMD test as UpdateJobStatusToRunning, but without
            // the OTAP check.
            updateJobReq.UpdateRequest.IsFWDLJob = (workItem.DevInfo != null && workItem.DevInfo.ConnectionInfo != null && workItem.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.OTAP_FIRMWARE && workItem.Task != null && workItem.Task.TasksList != null && workItem.Task.TasksList[0].TaskOpType == TaskOpType.PushMD);
            updateJobReq.IsIdenticalWrite = workItem.Task.IsIdentical;
            updateJobReq.IsSwitchOverOnly = (false);
            // Identical writes carry no PBA payload; every other write or upgrade attaches one.
            if (!updateJobReq.IsIdenticalWrite)
            {
                updateJobReq.XpbaData = CombinePbaAndDeviceInfo(workItem);
            }
        }

        /// <summary>
        /// Runs synchronously. It looks up the radio's work item in GdsJobsQueue and attaches PBA
        /// data only when the codeplug write is complete and the job is not a restart. It then
        /// sends the progress update and returns the server's result. Any exception is logged with
        /// a generic message and rethrown.
        /// </summary>
        public JobStatusUpdateResult UpdateFWDLWithRadioProgressAsync(string deviceSerialNumber, UpdateDPJobData updateJobReq)
        {
            var jobUpdateResult = new JobStatusUpdateResult();
            var workItem = new ProxyWorkObject(ConnectionMethod.OTAP); ;
            try
            {
                //Get the proxy work item for the radio
                workItem = GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(deviceSerialNumber);

                if (updateJobReq.UpdateRequest.IsFWDLCodeplugWriteComplete)
                {
                    if (!updateJobReq.UpdateRequest.IsFwdlRestartJob)
                    {
                        updateJobReq.XpbaData = CombinePbaAndDeviceInfo(workItem);
                    }
                }
                jobUpdateResult = ServerAccessor.UpdateFWDLProgressJob(updateJobReq);
            }
            catch (Exception)
            {
                _logger.Loging("FWDL: Exception occurred updating radio download progress.", LogLevel.LogError);
                throw;
            }

            return jobUpdateResult;
        }

        /// <summary>
        /// Splits the downloaded payload: part 0 is the PBA and part 1 is a serialized DeviceInfo.
        /// It writes the PBA to the job's storage folder and returns that path, or throws
        /// ApplicationException with the path as message if no file exists afterwards.
        /// </summary>
        private string CPToFile(ProxyWorkObject wi, byte[] pbaFile, TaskOpType taskType)
        {
            List<byte[]> combinedBytes = new List<byte[]>(2);
            JobSummary job = wi.JobSummary;

            combinedBytes = CombineTool.Decode(pbaFile);

            // Assign OTAP Session ID from PBA XML
            DeviceInfo devFromXml = (DeviceInfo)CombineTool.ByteArrayToObject(combinedBytes[1]);
            // The session id from the embedded device info is copied only for OTAP connections
            // that carry connection info.
            if (devFromXml?.ConnectionInfo != null && wi.ConnectionType == ConnectionMethod.OTAP)
            {
                wi.SessionId = devFromXml.ConnectionInfo.SessionID;
            }

            // The name is the serial plus the work id without hyphens. For serial "ABC123" and
            // work id "a1-b2" the file is ABC123_a1b2.XML in the job's storage folder.
            string retValue = Path.Combine(RMServer.Configuration.StorageJobFolder(job.JobUuid.ToString()), job.SerialNumber + "_" + wi.WorkID.WorkID.Replace("-", ""))
                + FilePbaPostfix;


            PbaObject targetPbaObject = PbaObject.DeserializeFromBytes(combinedBytes[0], false);
            targetPbaObject.Serialize(retValue);

            SerializationHelper.SetFilePermission(retValue);
            // The comparison is ordinal and case-sensitive, so only "Backup" exactly turns on the
            // backup copy.
            if ((String.Compare(_appConfiguration.SequenceFirst, "Backup", StringComparison.Ordinal) == 0))
            {

                PbaObject.DeserializeFromBytes(combinedBytes[0], false).Serialize(retValue);
                var jobName = wi.JobSummary.JobName;
                // Every character not allowed in a file name becomes '_', so the job name "A/B"
                // becomes "A_B".
                foreach (var c in Path.GetInvalidFileNameChars())
                {
                    jobName = jobName.Replace(c, '_');
                }
                string filePath = DPExecutorUtility.GetBackupFilePath(Executor.CommonUtility.EnvironmentHelper.ProxyFolder, retValue, jobName) + ".xpba";

                try
                {
                    // The raw downloaded bytes are saved as .xpba. A write failure is only logged,
                    // so the backup never stops the main download.
                    File.WriteAllBytes(filePath, pbaFile);
                }
                catch (Exception exp)
                {
                    _logger.Loging(exp);
                }
            }

            if (File.Exists(retValue))
            {
                return retValue;
            }

            throw new ApplicationException(retValue);
        }

        /// <summary>
        /// Mirrors the decoding in CPToFile. It serializes the work item's PBA to a temp XML file,
        /// then encodes that file and its length together with the device info into one payload for
        /// the server.
        /// </summary>
        private byte[] CombinePbaAndDeviceInfo(ProxyWorkObject workObj)
        {
            string pbaFileFolderPath = Path.Combine(Executor.CommonUtility.EnvironmentHelper.ProxyFolder, _appConfiguration.ProxyFilesFolderPath, _appConfiguration.PbaFileFolderPath);
            // Format "N" gives the 32 hex digits with no hyphens, so the file is RadioID_<32
            // digits>.xml.
            string wi = Guid.Parse(workObj.WorkID.WorkID).ToString("N");
            string tempPbaFilename = workObj.DevInfo.RadioID + "_" + wi + ".xml";
            string filePath = Path.Combine(pbaFileFolderPath, tempPbaFilename);
            int pbaLength = (int)workObj.Pba.Serialize(filePath);
            if (workObj.DevInfo.ConnectionInfo != null)
            {
                // Copied before encoding, so the encoded device info carries the PBA's archive
                // session id.
                workObj.DevInfo.ConnectionInfo.SessionID = workObj.Pba.CodeplugData.ArchiveSessionID;
            }
            SerializationHelper.SetFilePermission(filePath);
            return CombineTool.Encode(filePath, pbaLength, workObj.DevInfo);
        }

        #endregion Methods

        #region SVC Proxy Service

        /// <summary>
        /// Passes the request straight to the server accessor, which fills the response.
        /// </summary>
        public void GetLicense(string ID, out byte[] response)
        {
            // Call Server for License
            ServerAccessor.GetLicense(ID, out response);
        }

        /// <summary>
        /// Passes straight through, returning whatever identifier the server gives back.
        /// </summary>
        public Guid ReplaceCVNWithOMAP(Guid cvnFileUuid)
        {
            return ServerAccessor.ReplaceCVNWithOMAP(cvnFileUuid);
        }
        #endregion
    }
}
