/*
 * Hands out the shared DP services through the IServiceFactory and IDPServiceFactory interfaces.
 * Apart from job executors, every Create or Get method returns the instance injected at
 * construction, so repeated calls yield the same object. The constructor also gives the processor
 * service a back reference to this factory, which that service needs before it can build
 * processors.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.DPCommon.CommonCoreInterface;
using IJobExecutor = Pritatro.DPCommon.CommonCoreInterface.IJobExecutor;
using IJobService = Pritatro.DPCommon.CommonCoreInterface.IJobService;

namespace Pritatro.Common.ProxyCore.Service
{
    public class DPServiceFactory : IDPServiceFactory, IServiceFactory
    {
        public DPServiceFactory(DPProcessorService dpProcessorService, IDPJobService dpJobService,
            DPWorkItemManager dpWorkItemManager, DPWorkItemFactory dpWorkItemFactory,
            DPDeviceService dpDeviceService, JobExecutorService jobExecutorService, AppConfiguration appConfiguration)
        {
            _dpProcessorService = dpProcessorService;
            // Must happen here because DPProcessorService passes ServiceFactory into every
            // processor it creates.
            _dpProcessorService.ServiceFactory = this;

            _dpJobService = dpJobService;
            _dpWorkItemManager = dpWorkItemManager;
            _dpWorkItemFactory = dpWorkItemFactory;
            _dpDeviceService = dpDeviceService;
            _jobExecutorService = jobExecutorService;
            _appConfiguration = appConfiguration;
        }

        private readonly IJobService _dpJobService;
        private readonly DPProcessorService _dpProcessorService;
        private readonly DPWorkItemManager _dpWorkItemManager;
        private readonly DPWorkItemFactory _dpWorkItemFactory;
        private readonly DPDeviceService _dpDeviceService;
        private readonly JobExecutorService _jobExecutorService;
        private readonly AppConfiguration _appConfiguration;

        public IJobService CreateJobService()
        {
            return _dpJobService;
        }

        public IDeviceService CreateDeviceService()
        {
            return _dpDeviceService;
        }

        public IProcessorService CreateProcessService()
        {
            return _dpProcessorService;
        }

        public IWorkItemManager GetWorkItemManager()
        {
            return _dpWorkItemManager;
        }

        /// <summary>
        /// Requires a ProxyWorkObject, and any other IWorkObject throws InvalidCastException.
        /// JobExecutorService picks the executor from the configured PAC type and the work item's
        /// own connection type, not from the device service passed in.
        /// </summary>
        public IJobExecutor CreateJobExecutor(IWorkObject workObj, IDeviceService deviceService)
        {
            var proxyWorkObj = (Proxy.Model.ProxyWorkObject)workObj;
            return _jobExecutorService.CreateJobExecutor(_appConfiguration.PACsType, proxyWorkObj.ConnectionType, workObj, deviceService);
        }

        public IWorkItemFactory CreateWorkItemFactory()
        {
            return _dpWorkItemFactory;
        }
    }
}
