/*
 * Builds the executor for ASTRO25 jobs over Wifi: the constructor passes the offline jobs manager,
 * job service, GUI manager and logger to the base factory, and each Create call combines them with
 * the given work object and device service.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.CommonCoreInterface;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;
using PACType = Pritatro.CommonCPS.Server.CommonDBConstants.PACType;

namespace Pritatro.Common.ProxyCore.Processor
{
    /// <summary>
    /// Registered for ASTRO25 over Wifi. The executor it builds reuses the wired executor's logic
    /// with Wifi as the connection method.
    /// </summary>
    [JobExecutorCreate(PACType.ASTRO25, ConnectionMethod.Wifi)]
    public class AstroWiFiJobExecutorFactory : BaseJobExecutorFactory
    {
        public AstroWiFiJobExecutorFactory(OfflineJobsManager offlineJobsManager, Service.IDPJobService jobService, GUIManager guiManager, ICommonLog logger) : base(offlineJobsManager, jobService, guiManager, logger)
        {
        }

        public override IJobExecutor Create(IWorkObject workObj, Pritatro.Common.CommonCore.Interface.IDeviceService deviceService)
        {
            // Each call builds a new executor. The executor's constructor takes its arguments in a
            // different order from Create, with the job service first and the work object third.
            return new ProxyCore.JobExecutor.ASTROWiFiJobExecutor(JobService, deviceService, workObj, OfflineJobsManager, GuiManager, _logger);
        }
    }
}
