/*
 * Helpers shared by the proxy processors for requeueing a work item and mirroring its status in
 * the GUI.
 */
using Pritatro.DPCommon.CommonCoreInterface;
using System;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.UIController;

namespace Pritatro.Common.ProxyCore.Processor
{
    public static class ProxyCommProcessFunctions
    {
        /// <summary>
        /// Logs the item, refreshes its GUI row only when it is Waiting, stamps the local time as
        /// its last operation time and then queues it. Callers in this document set WorkStatus to
        /// Waiting first, so the GUI refresh runs.
        /// </summary>
        public static void PushBack(ProxyWorkObject item, IWorkItemManager workItemManager, GUIManager guiManager, ICommonLog logger)
        {
            string info = "Work item push back. Work GUID: [ " + item.WorkID.WorkID + " ] Radio LogicID: [ " + (item.LinkedDevice != null ? item.LinkedDevice.LogicID : "N/A") + " ] Work Status: [ " + item.WorkStatus.ToString() + " ]";
            logger.Loging(info, LogLevel.WARNING);
            if (item.WorkStatus == WorkStatus.Waiting)
            {
                UpdateGUIItem(item, guiManager);
            }
            item.WorkLastOpTime = DateTime.Now;
            workItemManager.PushAWorkItemToWaiting(item);
        }

        public static void UpdateGUIItem(ProxyWorkObject item, GUIManager guiManager)
        {
            // Does nothing for items without a job. A false result from UpdateGUIItemsStatus is
            // taken to mean the row does not exist yet, so a new row is added with the same mapped
            // state.
            if (item.HaveJob && !guiManager.UpdateGUIItemsStatus(Guid.Parse(item.WorkID.WorkID), GUIStatus(item.WorkStatus), item.ConnectionType))
            {
                guiManager.AddNewGUIItem(item, GUIStatus(item.WorkStatus));
            }
        }

        /// <summary>
        /// Pending maps to the orange alert, Waiting to waiting-for-device, and every other status
        /// to the progress bar.
        /// </summary>
        private static GuiStatusInfo.GuiState GUIStatus(WorkStatus workStatus)
        {
            switch (workStatus)
            {
                case WorkStatus.Pending:
                    return GuiStatusInfo.GuiState.progressAlertOrange;
                case WorkStatus.Waiting:
                    return GuiStatusInfo.GuiState.waitingForDevice;
                default:
                    return GuiStatusInfo.GuiState.progressBar;
            }
        }
    }
}
