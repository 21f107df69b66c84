/*
 * Base for the cruncher job processors in this document. It holds the injected logger and
 * configuration, exposes a business-logic service built from the factory, and supplies the EndWork
 * that the download and upload processors call to discard an item.
 */
using System;
using System.ServiceModel;
using System.IO;

using Pritatro.Common.CommonEntity;
using Pritatro.Common.RMServer;
using Pritatro.Common.CustomException;
using Pritatro.Common.Cruncher.Model;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonCore;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.CruncherCore.Processor
{
    public abstract class JPProcessor : AbstractProcessor
    {
        private readonly PackagesDepository _packagesDepository;
        private readonly AppConfiguration _appConfiguration;
        protected readonly ICommonLog _logger;

        protected JPProcessor(PackagesDepository packagesDepository, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger)
            : base(serviceFactory)
        {
            _packagesDepository = packagesDepository;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }
        #region Internal Component

        /// <summary>
        /// Casts ServiceFactory to IJPServiceFactory and calls CreateBLService on every read, so
        /// the injected factory has to implement that interface.
        /// </summary>
        internal IBusinessLogicService BLService
        {
            get
            {
               return (ServiceFactory as IJPServiceFactory).CreateBLService();
            }
        }

        #endregion


        /// <summary>
        /// Removes the item from the work item manager, then deletes the file at its FilePath if
        /// that file exists. Any exception is logged and swallowed, so callers never see a failure
        /// from here. The finished line is logged in every case.
        /// </summary>
        public override void EndWork(IWorkObject workItem)
        {
            _logger.Loging("EndWork start: " + workItem.WorkID.WorkID,LogLevel.DEBUG);
            try
            {
                ServiceFactory.GetWorkItemManager().RemoveWorkItem(workItem);

                CruncherWorkObject cruncherWorkItem = workItem as CruncherWorkObject;

                if (File.Exists(cruncherWorkItem.FilePath))
                {
                    _logger.Loging("File.Delete(cruncherWorkItem.FilePath);",LogLevel.DEBUG);
                    File.Delete(cruncherWorkItem.FilePath);
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(ex);
                _logger.Loging("End Cruncher job fail", LogLevel.DEBUG);
            }
            finally
            {
                _logger.Loging("EndWork finished: " + workItem.WorkID.WorkID, LogLevel.DEBUG);
            }

        }
        
    }
}
