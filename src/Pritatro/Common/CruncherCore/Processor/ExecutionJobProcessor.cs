/*
 * Runs one downloaded job for a work item and records the outcome on the item itself.
 * ExecuteWorkItem passes Do to a Common helper and then copies that helper's AsyncResult. Do calls
 * BLService.Invoke. Each kind of failure gets its own error code and has IsSucceed set false.
 * Whatever the outcome, the item is then queued again with status End, where UploadJobProcessor
 * reads IsSucceed to choose between FinishJob and UploadErrorCode.
 */
using System;
using System.IO;

using Pritatro.Common.CommonEntity;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CustomException;
using System.ServiceModel;
using Pritatro.Common.RMServer;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.CruncherExp;

using IAsyncResult = System.IAsyncResult;


namespace Pritatro.Common.CruncherCore.Processor
{
    /// <summary>
    /// Runs the downloaded job through the command-line programming tool and always hands the item
    /// on with status End, whether it succeeded or not.
    /// </summary>
    public sealed class ExecutionJobProcessor : JPProcessor
    {

        private readonly Common _common;


        public IAsyncResult AsyncResult { get; set; }

        public ExecutionJobProcessor(PackagesDepository packagesDepository, IServiceFactory serviceFactory, AppConfiguration appConfiguration, ICommonLog logger)
            : base(packagesDepository, serviceFactory, appConfiguration, logger)
        {
            _common = new Common();
        }

        public override void ExecuteWorkItem(IWorkObject workItem)
        {
            _common.DoProcess(workItem, Do); 
             // Read only after DoProcess returns, so the value set by an earlier call is replaced
             // each time.
             AsyncResult = _common.AsyncResult;

        }

        private void Do(IWorkObject workItem)
        {
            _logger.Loging("*****************************", LogLevel.DEBUG);
            _logger.Loging($"{GetType().FullName} start.", LogLevel.DEBUG);
            
            // The item is assumed to be a CruncherWorkObject; the later casts in the catch blocks
            // rely on the same assumption.
            CruncherWorkObject cruncherWorkItem = workItem as CruncherWorkObject;

            try
            {
                // This check guards only the log line; a missing JobUuid or DeviceID does not stop
                // the job from running.
                if (!string.IsNullOrEmpty(cruncherWorkItem.JobUuid) && !string.IsNullOrEmpty(cruncherWorkItem.DeviceID))
                {    
                    _logger.Loging("ExecutionProcessor - Radio's SerialNumber : " + cruncherWorkItem.DeviceID + " JobUUId : " + cruncherWorkItem.JobUuid, LogLevel.DEBUG);
                }
 
                // On success no error code is set and IsSucceed is left as the download step left
                // it, so the upload step reports a finished job.
                BLService.Invoke(workItem);
                
            }
            catch (FileNotFoundException)
            {
                 // The specific catches must stay above the general Exception catch, because each
                 // failure type maps to a distinct error code for the upload step.
                 _logger.Loging("No command line cps is found, have to stop. please reconfigure job processor and restart it",LogLevel.ERROR);
                workItem.ErrorCode = CommonErrorCode.CruncherCMDCPSNoFoundError;
                (workItem as CruncherWorkObject).IsSucceed = false;
            }
            catch (OutOfMemoryException ex)
            {
                _logger.Loging(ex);
                // Only this text is logged; the code stored below is what the upload step later
                // sends with UploadErrorCode.
                _logger.Loging("iTMServer.UploadErrorCode(workItem, CommonErrorCode.CruncherCMDCPSOutOfMemory);",LogLevel.DEBUG);
                workItem.ErrorCode = CommonErrorCode.CruncherCMDCPSOutOfMemory;
                (workItem as CruncherWorkObject).IsSucceed = false;
            }
            catch (CustomException<CpsCrashedException> ex)
            {
                _logger.Loging(ex);
                _logger.Loging(" iTMServer.UploadErrorCode(workItem, CommonErrorCode.CruncherCpsCrashed);",LogLevel.DEBUG);
                workItem.ErrorCode = CommonErrorCode.CruncherCpsCrashed;
                (workItem as CruncherWorkObject).IsSucceed = false;
            }
            catch (CustomException<JobNotSupportedException> ex)
            {
                _logger.Loging(ex);
                _logger.Loging(" iTMServer.UploadErrorCode(workItem, CommonErrorCode.JobNotSupportedException);",LogLevel.DEBUG);
                workItem.ErrorCode = CommonErrorCode.JobNotSupportedException;
                (workItem as CruncherWorkObject).IsSucceed = false;
            }
            catch (Exception ex)
            {
                 // Any other exception, including one from a missing or wrong item type, falls
                 // back to CruncherUnknownException.
                 _logger.Loging(ex);
                 _logger.Loging("iTMServer.UploadErrorCode(workItem, CommonErrorCode.CruncherUnknownException);",LogLevel.DEBUG);
                workItem.ErrorCode = CommonErrorCode.CruncherUnknownException;
                (workItem as CruncherWorkObject).IsSucceed = false;
            }
            finally
            {
                
                // In the finally block so that every outcome, including the catches, queues the
                // item for the upload step.
                workItem.WorkStatus = WorkStatus.End;
                ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
            }
            // This line follows the finally block, so it is not logged if queueing the item
            // throws.
            _logger.Loging($"{GetType().FullName} finished.", LogLevel.DEBUG);
        }
    }
}
