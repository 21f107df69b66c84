/*
 * Creates a ProxyService on each call to Create, passing on the dependencies the container
 * injected into this factory. The proxy manager stays a Func, so it is built only when the service
 * runs. The offline jobs manager is wrapped in Lazy, so it is built on the first Create call and
 * later calls reuse that instance. The running mode is read from AppConfiguration at creation
 * time.
 */
#region using
using System;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonController;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore;
using Pritatro.DPCommon.JobServiceAccessor;
#endregion

namespace Pritatro.Common.ExecutorService
{
    public class ProxyServiceFactory : IApplicationServiceFactory
    {
        private readonly Func<ProxyManager> _appManager;
        private readonly ConfigManager _configManager;
        private readonly Lazy<OfflineJobsManager> _offlineJobsManager;
        private readonly IConfigServerAccessor _configServerAccessor;
        private readonly ConfigFileManager _configFileManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly DPDeviceService _dpDeviceService;
        private readonly ICommonLog _logger;

        public ProxyServiceFactory(Func<ProxyManager> appManager, ConfigManager configManager,
            Lazy<OfflineJobsManager> offlineJobsManager, IConfigServerAccessor configServerAccessor, ConfigFileManager configFileManager,
            AppConfiguration appConfiguration, DPDeviceService dpDeviceService, ICommonLog logger)
        {
            _appManager = appManager;
            _configManager = configManager;
            _offlineJobsManager = offlineJobsManager;
            _configServerAccessor = configServerAccessor;
            _configFileManager = configFileManager;
            _appConfiguration = appConfiguration;
            _dpDeviceService = dpDeviceService;
            _logger = logger;
        }

        public IApplicationService Create()
        {
            // Reading Value here rather than in the constructor delays building the offline jobs
            // manager until a service is actually created.
            return new ProxyService(_appManager, _configManager, _appConfiguration.RunningMode,
                _offlineJobsManager.Value, _configServerAccessor, _configFileManager, _appConfiguration, _dpDeviceService, _logger);
        }
    }
}
