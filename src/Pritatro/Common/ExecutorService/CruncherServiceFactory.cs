/*
 * Builds a new CruncherService on each call to Create, handing it the dependencies the container
 * injected into this factory. The manager is passed on as a Func, so it is not constructed until
 * the service's Run calls it. The running mode is read from AppConfiguration at creation time, and
 * it decides whether the service registers itself for ServiceBase.Run.
 */
#region using
using System;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonLog;
using Pritatro.DPCommon.JobServiceAccessor;
#endregion

namespace Pritatro.Common.ExecutorService
{
    public class CruncherServiceFactory : IApplicationServiceFactory
    {
        private readonly Func<CruncherManager> _appManager;
        private readonly ConfigManager _configManager;
        private readonly IConfigServerAccessor _configServerAccessor;
        private readonly ConfigFileManager _configFileManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public CruncherServiceFactory(Func<CruncherManager> appManager, ConfigManager configManager, IConfigServerAccessor configServerAccessor,
            ConfigFileManager configFileManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appManager = appManager;
            _configManager = configManager;
            _configServerAccessor = configServerAccessor;
            _configFileManager = configFileManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        public IApplicationService Create()
        {
            return new CruncherService(_appManager, _configManager, _appConfiguration.RunningMode, _configServerAccessor, _configFileManager,
                _appConfiguration, _logger);
        }
    }
}
