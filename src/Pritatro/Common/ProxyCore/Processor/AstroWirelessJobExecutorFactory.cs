/*
 * A job executor factory registered by its attribute for ASTRO25 over Wireless, where each Create
 * call builds a new ASTROWirelessJobExecutor. Unlike the wired factory, it also needs the
 * application configuration, which it keeps from construction and hands to every executor it
 * makes.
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
    [JobExecutorCreate(PACType.ASTRO25, ConnectionMethod.Wireless)]
    public class AstroWirelessJobExecutorFactory : BaseJobExecutorFactory
    {
        /// <summary>
        /// Kept only to pass on to each executor this factory creates.
        /// </summary>
        private readonly AppConfiguration _appConfiguration;

		public AstroWirelessJobExecutorFactory(OfflineJobsManager offlineJobsManager, Service.IDPJobService jobService, GUIManager guiManager, AppConfiguration appConfiguration, ICommonLog logger) : base(offlineJobsManager, jobService, guiManager, logger)
		{
			_appConfiguration = appConfiguration;
		}

        public override IJobExecutor Create(IWorkObject workObj, Pritatro.Common.CommonCore.Interface.IDeviceService deviceService)
        {
            return new ASTROWirelessJobExecutor(JobService, deviceService, workObj, OfflineJobsManager, GuiManager, _appConfiguration, _logger);
        }
    }
}
