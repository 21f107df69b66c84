/*
 * A job executor for ASTRO radios reached over WiFi: it passes every dependency straight to
 * ASTROWiredJobExecutor and keeps all of that class's behaviour, overriding only the connection
 * method it reports.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;
using WorkStatus = Pritatro.Common.CommonEntity.WorkStatus;

namespace Pritatro.Common.ProxyCore.JobExecutor
{
    class ASTROWiFiJobExecutor : ASTROWiredJobExecutor
    {
        public ASTROWiFiJobExecutor(Service.IDPJobService jobService, Pritatro.Common.CommonCore.Interface.IDeviceService devService, Pritatro.Common.CommonEntity.IWorkObject workObj, OfflineJobsManager offlineJobsManager, GUIManager guiManager, ICommonLog logger)
            : base(jobService, devService, workObj, offlineJobsManager, guiManager, logger)
        {
        }

        /// <summary>
        /// Reported as Wifi instead of the inherited value; this is the only difference from the
        /// wired base.
        /// </summary>
        public override ConnectionMethod DPConnectionMethod => ConnectionMethod.Wifi;
    }
}
