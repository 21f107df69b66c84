using System;
using System.Collections.Generic;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonCore.Interface;

namespace Pritatro.Common.CommonCore
{
    /// <summary>
    /// 抽象的work item management，可以支持增加、删除操作。
    /// 不一定保证顺序执行
    /// </summary>
    public interface IDPWorkItemManager : IWorkItemManager
    {
        /// <summary>
        /// Stop PN write handle pending worklist
        /// </summary>
        /// <param name="workObj">Work Object</param>
        void PendingWorkItem(IWorkObject workObj);

        /// <summary>
        /// Confirm that item has been deployed completely to device list, or failed to confirm task can be freed
        /// </summary>
        void ConfirmWorkItem(WorkGUID guiID);

        /// <summary>
        /// GetAnOfflineWork
        /// </summary>
        IWorkObject GetAnOfflineWork();

        /// <summary>
        /// hasWorkItemForDevice: check if device is serving for any work items
        /// </summary>
        /// returns: true if there are work items for the device
        bool HasWorkItemForDevice(DeviceUniqueKey key);

        /// <summary>
        /// Check if an offline job is already in work list. if in, it means it's already in Distribute process, then it no need to be sent here  
        /// </summary>
        /// returns: true if an offline job is already in work list
        bool IsOfflineJobContainedInAnyWorkList(OfflineJobInfoSummary offlineItem);

        /// <summary>
        /// PN work items that were put aside, for example by PendingWorkItem, and are waiting to be
        /// resumed.
        /// </summary>
        List<IWorkObject> GetBufferedPNWorkList();

        /// <summary>
        /// The bool reports whether the item could be moved to ready; a caller should not assume it
        /// took effect when this returns false.
        /// </summary>
        bool SetPNWorkItemToReady(IWorkObject workItem);

        /// <summary>
        /// Block client job if JobPacing is needed
        /// </summary>
        void WaitJobPacingTime();

        /// <summary>
        /// Re-set the start time for Job pacing
        /// </summary>
        /// <param name="time">The time of now</param>
        void ReSetJobPacingStartTime(DateTime time);

        /// <summary>
        /// resume previous paused PN work items and clear WorkItems that expired as well
        /// </summary>
        void ResumePendingWorks();
    }
}
