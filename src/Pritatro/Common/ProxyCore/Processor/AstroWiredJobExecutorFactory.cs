/*
 * A job executor factory registered by its attribute for ASTRO25 over USB. Each Create call builds
 * a new ASTROWiredJobExecutor from the work object and device service passed in, plus the offline
 * jobs manager, job service, GUI manager and logger held by the base factory.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.UIController;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;
using PACType = Pritatro.CommonCPS.Server.CommonDBConstants.PACType;

namespace Pritatro.Common.ProxyCore.Processor
{
    [JobExecutorCreate(PACType.ASTRO25, ConnectionMethod.Usb)]
    public class AstroWiredJobExecutorFactory : BaseJobExecutorFactory
	{
		public AstroWiredJobExecutorFactory(OfflineJobsManager offlineJobsManager, Service.IDPJobService jobService, GUIManager guiManager, ICommonLog logger) : base(offlineJobsManager, jobService, guiManager, logger)
		{
		}

        public override IJobExecutor Create(IWorkObject workObj, Pritatro.Common.CommonCore.Interface.IDeviceService deviceService)
        {
            return new ASTROWiredJobExecutor(JobService, deviceService, workObj, OfflineJobsManager, GuiManager, _logger);
        }
    }
}
