/*
 * Asks the job server whether a JP job is available for a work item and routes the item by the
 * answer. ExecuteWorkItem hands Do to the Common helper's DoProcess and then copies that helper's
 * AsyncResult. Do calls QueryJob, then either places the item in the work item manager's waiting
 * list with a new WorkStatus or ends it through the base EndWork. Every failure records an error
 * code and clears IsSucceed, and whether a JobUuid is already set decides whether the item is
 * queued or ended. Globals.HaveCruncherJobs is cleared whenever Do ends the item.
 */
using System;
using System.ServiceModel;

using Pritatro.Common.CommonEntity;
using Pritatro.Common.RMServer;
using Pritatro.Common.CustomException;
using Pritatro.Common.Cruncher.Model;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomExp;

using IAsyncResult = System.IAsyncResult;
using SerializedException = Pritatro.Common.CustomExp.CruncherExp.SerializedException;
using Pritatro.Common.CustomExp.ProxyExp;

namespace Pritatro.Common.CruncherCore.Processor
{
    public sealed class DownloadJobProcessor : JPProcessor
    {
        /// <summary>
        /// Helper owned by this processor; ExecuteWorkItem reads its AsyncResult right after
        /// DoProcess returns.
        /// </summary>
        private readonly Common _common;

        /// <summary>
        /// Overwritten from the helper on each ExecuteWorkItem call, so it reflects only the latest
        /// item.
        /// </summary>
        public IAsyncResult AsyncResult { get; set; }

        public DownloadJobProcessor(PackagesDepository packagesDepository, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger)
            : base(packagesDepository, serviceFactory, appConfiguration, logger)
        {
            _common = new Common();
        }

        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            _common.DoProcess(workItem, Do);
            AsyncResult = _common.AsyncResult;
        }

        private void Do(IWorkObject workItem)
        {
            _logger.Loging($"{GetType().FullName} start.",LogLevel.DEBUG);
            
            try
            {
                // QueryJob takes the whole work item, and the branches below read DeviceID,
                // JobUuid and IsSucceed from it after this call.
                JobQueryResult queryResult = JOBService.QueryJob(workItem);

                // A job was assigned, so IsSucceed decides whether the item moves on as
                // JobQueryDone or goes straight to End. Either way it is placed in the waiting
                // list. A result other than HaveJob or NoJob leaves the item as it is.
                if (queryResult == JobQueryResult.HaveJob)
                {
                    _logger.Loging("New Job with SerialNumber : " + ((workItem as CruncherWorkObject).DeviceID) + "JobUUId : " + ((workItem as CruncherWorkObject).JobUuid), LogLevel.DEBUG);
                    if ((workItem as CruncherWorkObject).IsSucceed)
                    {
                        workItem.WorkStatus = WorkStatus.JobQueryDone;
                        ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                    }
                    else
                    {
                        workItem.WorkStatus = WorkStatus.End;
                        ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                    }
                }
                else if (queryResult == JobQueryResult.NoJob)
                {
                    // No job on the server, so the global flag is cleared and the item removed,
                    // with nothing further to process.
                    Globals.HaveCruncherJobs = false;
                    EndWork(workItem);
                }
            }
            catch (FaultException<CommonExceptionData> faultEx)
            {
                // With a null Detail, the ?. leaves the code part of this message empty, and the
                // code below falls back to CruncherDownLoadError.
                _logger.Loging("Server prompt error when downloading a JP job" + faultEx.Detail?.ErrorCode.ToString(), LogLevel.DEBUG);

                if (faultEx.Detail != null)
                {
                    workItem.ErrorCode = faultEx.Detail.ErrorCode;
                }
                else
                {
                    workItem.ErrorCode = CommonErrorCode.CruncherDownLoadError;
                }

                (workItem as CruncherWorkObject).IsSucceed = false;

                // A JobUuid means a job was already assigned, so the item is kept and queued as
                // End with its error code. Without one the item is removed and the global flag
                // cleared. The other catch blocks repeat this rule.
                if (!string.IsNullOrEmpty(workItem.JobUuid))
                {
                    workItem.WorkStatus = WorkStatus.End;
                    ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                }
                else
                {
                    EndWork(workItem);
                    Globals.HaveCruncherJobs = false;
                }
            }
            catch (CustomException<AdaptorLayerExpArg> ex)
            {
                _logger.Loging(ex.Message.ToString(),LogLevel.DEBUG);

                workItem.ErrorCode = CommonErrorCode.CruncherDownLoadError;

                (workItem as CruncherWorkObject).IsSucceed = false;

                if (!string.IsNullOrEmpty(workItem.JobUuid))
                {
                    workItem.WorkStatus = WorkStatus.End;
                    ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                }
                else
                {
                    EndWork(workItem);
                    Globals.HaveCruncherJobs = false;
                }
            }
            catch (CustomException<SerializedException> ex)
            {
                _logger.Loging(ex.Message, LogLevel.DEBUG);

                // Serialization failures get their own code, distinct from the
                // CruncherDownLoadError used for adaptor-layer failures.
                workItem.ErrorCode = CommonErrorCode.CruncherSerializedException;

                (workItem as CruncherWorkObject).IsSucceed = false;
                if (!string.IsNullOrEmpty(workItem.JobUuid))
                {
                    workItem.WorkStatus = WorkStatus.End;
                    ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                }
                else
                {
                    EndWork(workItem);
                    Globals.HaveCruncherJobs = false;
                }
            }
            catch (Exception ex)
            {
                _logger.Loging(ex);

                // Example: an OutOfMemoryException thrown by QueryJob is stored as
                // CruncherMemoryError, and any other unexpected exception becomes
                // CruncherDownLoadUnknowError.
                if(ex is OutOfMemoryException)
                {
                    workItem.ErrorCode = CommonErrorCode.CruncherMemoryError;
                }
                else
                {
                    workItem.ErrorCode = CommonErrorCode.CruncherDownLoadUnknowError;
                }

                _logger.Loging($"Cannot download a JP job due to unknown issue: {ex.Message} ErrorCode: {workItem.ErrorCode}", LogLevel.WARN);

                (workItem as CruncherWorkObject).IsSucceed = false;

                if (!string.IsNullOrEmpty(workItem.JobUuid))
                {
                    workItem.WorkStatus = WorkStatus.End;
                    ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                }
                else
                {
                    EndWork(workItem);
                    Globals.HaveCruncherJobs = false;
                }
            }

            _logger.Loging($"{GetType().FullName} finished.", LogLevel.DEBUG);
        }
    }
}
