/*
 * Extends the shared job-service and work-item-factory contracts with device-programming members.
 * IDPJobService adds package and PBA downloads, job status changes, task completion, license
 * retrieval, and access to the server accessor. IDPWorkItemFactory creates work items either from
 * a job summary or for idle USB, WiFi, or BT devices.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using System;
using System.IO;

namespace Pritatro.Common.ProxyCore.Service
{
    public interface IDPJobService : Pritatro.DPCommon.CommonCoreInterface.IJobService
    {
        FileInfo DownloadLastPBA(ProxyWorkObject workItem, TaskOpType taskType);
        void MarkTaskAsCompleted(ProxyWorkObject workItem, ProxyWorkObject.TaskContent task, ushort sessionId);
        void DownloadPackages(PACType pacType, TaskOpType taskType, ProxyWorkObject proxyWorkItem);
        void UpdateJobStatusToRunning(ProxyWorkObject workItem);
        void UpdateJobStatusToPending(ProxyWorkObject workItem);
        IDPServerAccessor ServerAccessor { get; }
        /// <summary>
        /// The license comes back through the out byte array rather than as a return value.
        /// </summary>
        void GetLicense(string ID, out byte[] response);
        Guid ReplaceCVNWithOMAP(Guid cvnFileUuid);
        /// <summary>
        /// Returns JobStatusUpdateResult directly, not a Task, so the caller gets the result
        /// synchronously.
        /// </summary>
        JobStatusUpdateResult UpdateFWDLWithRadioProgressAsync(string deviceSerialNumber,
                                                               UpdateDPJobData updateJobReq);
    }


    public interface IDPWorkItemFactory : Pritatro.DPCommon.CommonCoreInterface.IWorkItemFactory
    {
        void CreateWorkItemFromJobSummary(IDPServerAccessor serverAccessor, ConnectionMethod connType, JobSummary job, IDeviceBase device, DeviceInfo deviceInfo);
        /// <summary>
        /// The polling counter from the caller's loop is passed in with the server accessor.
        /// </summary>
        void CreateWorkItemForIdleUSBOrWIFIOrBTDevices(IDPServerAccessor serverAccessor, long pollingCounter);
    }
}
