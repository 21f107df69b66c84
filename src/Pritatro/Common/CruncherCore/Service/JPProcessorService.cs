/*
 * Chooses which processor handles a work item from its WorkStatus: Download, Execution and
 * Uploading each get their own processor type, and any other status throws
 * ArgumentOutOfRangeException. Every call builds a new processor with the shared package
 * depository, configuration, logger and ServiceFactory, so no processor instance is reused between
 * items. ServiceFactory must be assigned before the first call; JPServiceFactory does so in its
 * constructor.
 */
using System;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CruncherCore.Processor;
using Pritatro.Common.CustomException;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.RMServer;


namespace Pritatro.Common.CruncherCore.Service
{
    public class JPProcessorService : IJPProcessorService
    {
        #region Properties

        private readonly PackagesDepository _packagesDepository;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        #endregion

        #region Constructor

        public JPProcessorService(PackagesDepository packagesDepository, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _packagesDepository = packagesDepository;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }
        #endregion

        #region IPrcoessorService

        /// <summary>
        /// Can be set from outside but is read only here, where processors are constructed.
        /// </summary>
        public IServiceFactory ServiceFactory { private get; set; }

        public IProcessor CreateProcessor(IWorkObject workObj)
        {
            return CreateProcessor(workObj.WorkStatus);
        }

        /// <summary>
        /// Builds a fresh processor for the item's current stage and calls EndWork on it; the
        /// processor is not kept.
        /// </summary>
        public void CreateProcessorToEndWorkItem(IWorkObject workObj)
        {
            var instance = CreateProcessor(workObj.WorkStatus);
            instance.EndWork(workObj);
        }

        public void CreateProcessorAndExecuteWorkItem(IWorkObject workObj)
        {
            var instance = CreateProcessor(workObj.WorkStatus);
            instance.ExecuteWorkItem(workObj);
        }

        private IProcessor CreateProcessor(WorkStatus workStatus)
        {
            switch (workStatus)
            {
                case WorkStatus.Download:
                    return new DownloadJobProcessor(_packagesDepository, ServiceFactory, _appConfiguration, _logger);
                case WorkStatus.Execution:
                    return new ExecutionJobProcessor(_packagesDepository, ServiceFactory, _appConfiguration, _logger);
                case WorkStatus.Uploading:
                    return new UploadJobProcessor(_packagesDepository, ServiceFactory, _appConfiguration, _logger);
                default:
                    throw new ArgumentOutOfRangeException("workStatus", workStatus, null);
            }
        }

        #endregion
    }
}
