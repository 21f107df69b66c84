/*
 * Turns a work object into the processor for its current stage and runs it.
 * CreateProcessor(IWorkObject) reads WorkStatus and builds a fresh processor from the shared
 * dependencies on every call. CreateProcessorAndExecuteWorkItem then runs the item, and
 * CreateProcessorToEndWorkItem ends it. ServiceFactory must be assigned before any processor is
 * created, since it is handed to every processor, and DPServiceFactory does this in its
 * constructor.
 */
using System;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.Common.RMServer;
using Pritatro.Common.UIController;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.ProxyCore.Service
{
    public class DPProcessorService : IProcessorService
    {
        public DPProcessorService(
            PackagesDepository packagesDepository,
            OfflineJobsManager offlineJobsManager,
            GUIManager guiManager,
            DPWorkItemFactory dpWorkItemFactory,
            GUIClientManager guiClientManager,
            DPDeviceService dpDeviceService,
            IWorkItemManager workItemManager,
            AppConfiguration appConfiguration,
            ICommonLog logger)
        {
            _packagesDepository = packagesDepository;
            _offlineJobsManager = offlineJobsManager;
            _guiManager = guiManager;
            _dpWorkItemFactory = dpWorkItemFactory;
            _guiClientManager = guiClientManager;
            _dpDeviceService = dpDeviceService;

            _workItemManager = workItemManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        private readonly PackagesDepository _packagesDepository;
        private readonly OfflineJobsManager _offlineJobsManager;
        private readonly GUIManager _guiManager;
        private readonly DPWorkItemFactory _dpWorkItemFactory;
        private readonly GUIClientManager _guiClientManager;
        private readonly DPDeviceService _dpDeviceService;
        private readonly IWorkItemManager _workItemManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        /// <summary>
        /// Set from outside by DPServiceFactory and readable only inside this class. If it is still
        /// null when a processor is made, that processor receives null.
        /// </summary>
        internal IServiceFactory ServiceFactory { private get; set; }

        /// <summary>
        /// Each processor takes a different subset of dependencies: only QueryJob gets the device
        /// service, and only UploadReport gets the work item manager and no AppConfiguration. Any
        /// status other than the four listed throws ArgumentOutOfRangeException.
        /// </summary>
        private IProcessor CreateProcessor(WorkStatus workStatus)
        {
            switch (workStatus)
            {
                case WorkStatus.QueryJob:
                    return new QueryJobProcessor(_packagesDepository, _offlineJobsManager, _guiManager,
                        _dpWorkItemFactory, _guiClientManager, _dpDeviceService, ServiceFactory, _appConfiguration, _logger);

                case WorkStatus.DownloadJob:
                    return new DownloadJobProcessor(_packagesDepository, _offlineJobsManager, _guiManager,
                        _dpWorkItemFactory, _guiClientManager, ServiceFactory, _appConfiguration, _logger);

                case WorkStatus.ExecuteJob:
                    return new ExecutionJobProcessor(_packagesDepository, _offlineJobsManager, _guiManager, _dpWorkItemFactory
                        , _guiClientManager, ServiceFactory, _appConfiguration, _logger);

                case WorkStatus.UploadReport:
                    return new UploadJobProcessor(_packagesDepository, _offlineJobsManager, _guiManager,
                        _dpWorkItemFactory, _workItemManager, ServiceFactory, _logger);

                default:
                    throw new ArgumentOutOfRangeException(nameof(workStatus), workStatus, null);
            }
        }

        /// <summary>
        /// Ends the work item through the processor for its current status, so ending a DownloadJob
        /// item goes to DownloadJobProcessor.
        /// </summary>
        public void CreateProcessorToEndWorkItem(IWorkObject workObj)
        {
            var processor = CreateProcessor(workObj);
            processor.EndWork(workObj);
        }

        /// <summary>
        /// Any failure, including an unsupported status, is rethrown as a plain Exception with the
        /// original kept as InnerException, so callers must inspect that to tell causes apart.
        /// </summary>
        public IProcessor CreateProcessor(IWorkObject workObj)
        {
            try
            {
                var processor = CreateProcessor(workObj.WorkStatus);
                return processor;
            }
            catch (Exception e)
            {
                throw new Exception("Create Processor Failed!", e);
            }
        }

        /// <summary>
        /// A new processor is made per call, so no processor state carries over between work items.
        /// </summary>
        public void CreateProcessorAndExecuteWorkItem(IWorkObject workObj)
        {
            var processor = CreateProcessor(workObj);

            processor.ExecuteWorkItem(workObj);
        }
    }
}
