/*
 * Bundles one finished job's update data, summary, status-change result, two event snapshots and
 * raw bytes into one serializable record; IsReference keeps an object shared by several members as
 * a single instance when serialized.
 */
using System;
using System.Runtime.Serialization;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// The files that TestDataCollector gathers for one finished device-programmer job.
    /// </summary>
    [DataContract(IsReference = true), Serializable]
    public class DpTestDataPackage
    {
        [DataMember] public UpdateDPJobData UpdateDPJobData;
        [DataMember] public JobSummary JobSummary;
        [DataMember] public JobStatusUpdateResult JobStatusUpdateResult;
        [DataMember] public ClientEventInfo JobCreatedEventInfo;
        [DataMember] public ClientEventInfo JobRunningEventInfo;
        [DataMember] public byte[] XPbaData;
    }
}
