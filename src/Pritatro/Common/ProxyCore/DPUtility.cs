using System.Collections.Generic;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.ProxyCore
{
    /// <summary>
    /// Helpers of the device programmer's stages: the user confirmation of a job and the mapping
    /// of a server job's tasks onto a work item.
    /// </summary>
    public static class DPUtility
    {
        /// <summary>
        /// Parks the item for user confirmation when confirmation is switched on and a GUI client
        /// is connected to give it; returns true if it was parked. The GUI service's ExectueJob
        /// (ConfirmWorkItem) or ResumePendingWorks sends it on.
        /// </summary>
        public static bool CheckIfNeedUserConfirm(ProxyWorkObject item, IServiceFactory serviceFactory, GUIClientManager guiClientManager,
            GUIManager guiManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            if (item == null || appConfiguration == null || !appConfiguration.NeedUserConfirmExecuteJob
                || guiClientManager == null || !guiClientManager.HaveAnyClient)
            {
                return false;
            }

            logger?.Loging("Work item " + item.WorkID?.WorkID + " needs user confirmation, added to the pending work item list.", LogLevel.Info);
            ((IDPWorkItemManager)serviceFactory.GetWorkItemManager()).PendingWorkItem(item);
            return true;
        }

        /// <summary>
        /// Attaches a server job to a work item: its summary (and so its time stamp) and its tasks.
        /// </summary>
        public static void AssignJobInformationForWorkItem(ProxyWorkObject item, JobSummary job, ICommonLog logger)
        {
            item.JobSummary = job;
            TasksInfosTransfer(item, OutputTaskDetails(job.Tasks, logger));
        }

        /// <summary>
        /// The server's tasks as work-item tasks, in the server's order; each one is logged.
        /// </summary>
        public static ProxyWorkObject.Tasks OutputTaskDetails(List<JobSummary.TaskSummary> tasks, ICommonLog logger)
        {
            var result = new ProxyWorkObject.Tasks(tasks?.Count ?? 0);
            if (tasks == null)
            {
                return result;
            }
            foreach (var task in tasks)
            {
                logger?.Loging("Task: [" + task.Uuid + "] " + task.TaskOpType + " (" + task.TaskType + ")", LogLevel.Info);
                result.AddTask(new ProxyWorkObject.TaskContent(task.Uuid, task.TaskOpType));
            }
            return result;
        }

        public static ProxyWorkObject TasksInfosTransfer(ProxyWorkObject item, ProxyWorkObject.Tasks tasks)
        {
            item.Task = tasks;
            return item;
        }
    }
}
