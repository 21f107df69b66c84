/*
 * Reports the outcome of a cruncher job back to the job server and then retires the work item. Do
 * calls FinishJob when IsSucceed is true and UploadErrorCode otherwise. A server fault turns a
 * success into an error report, and any other failure triggers up to two delayed retries before
 * the item is written to an encrypted cache file. The isPushBack field links these paths to the
 * finally block: while it is true, the item is ended and, if Globals.HaveCruncherJobs is set, a
 * fresh CruncherWorkObject is added. Paths that requeue or cache the item clear the field.
 */
using System;
using System.ServiceModel;
using System.IO;

using Pritatro.Common.CommonEntity;
using Pritatro.Common.RMServer;
using Pritatro.Common.CustomException;
using System.Threading;
using Pritatro.Common.Cruncher.Model;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CommonCore;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.Executor.CommonUtility;
using Pritatro.DPCommon.CommonUtility;

using IAsyncResult = System.IAsyncResult;

namespace Pritatro.Common.CruncherCore.Processor
{
    public sealed class UploadJobProcessor : JPProcessor
    {

        private readonly Common _common;
        public IAsyncResult AsyncResult { get; set; }

        /// <summary>
        /// Starts true. The catch paths that requeue or cache the item clear it, so the finally
        /// block in Do leaves the item to those paths.
        /// </summary>
        private bool  isPushBack = true;

        public UploadJobProcessor(PackagesDepository packagesDepository, IServiceFactory serviceFactory, AppConfiguration appConfiguration,ICommonLog logger)
            : base(packagesDepository, serviceFactory,appConfiguration, logger)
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
            _logger.Loging("*****************************", LogLevel.DEBUG);
            _logger.Loging($"{GetType().FullName} start.", LogLevel.DEBUG);

            CruncherWorkObject cruncherWorkItem = workItem as CruncherWorkObject;
            try
            {
                // The identifiers are only logged here, and an item without them still goes on to
                // report its result.
                if (!string.IsNullOrEmpty(cruncherWorkItem.JobUuid)&&!string.IsNullOrEmpty(cruncherWorkItem.DeviceID))
                {   
                    _logger.Loging("UploadProcessor - Radio's SerialNumber : " + cruncherWorkItem.DeviceID + " JobUUId : " + cruncherWorkItem.JobUuid, LogLevel.DEBUG);
                }

                if (cruncherWorkItem.IsSucceed)
                {
                    JOBService.FinishJob(workItem);
                }
                else
                {
                    _logger.Loging("iTMServer.Update error code: " + workItem.ErrorCode.ToString(), LogLevel.DEBUG);
                    JOBService.UploadErrorCode(workItem, workItem.ErrorCode);
                }
            }
            catch (FaultException<CommonExceptionData> faultEx)
            {
                // A fault while the job looked successful marks the item failed with the server's
                // code. Unless that code means the job can no longer be updated, the code is then
                // uploaded instead. A fault during an error upload is only logged, and the item is
                // ended in finally.
                if (cruncherWorkItem.IsSucceed)
                {
                    _logger.Loging(faultEx);
                    workItem.ServerError.ServerErrorType = ServerErrorType.DeviceID;
                    workItem.ServerError.ServerErrorCode = faultEx.Detail.ErrorCode;
                    workItem.ErrorCode = faultEx.Detail.ErrorCode;
                    cruncherWorkItem.IsSucceed = false;

                    if (ExceptionHandler.NoWay2UpdateJob(faultEx.Detail.ErrorCode))
                    {
                        _logger.Loging("Job " + workItem.JobUuid + " has been changed, just abandon this job.",LogLevel.WARN);
                    }
                    else
                    {
                        try
                        {
                            // Only an adaptor-layer failure is caught here, and it requeues the
                            // item as End. Any other exception from this call leaves the catch
                            // block, though finally still runs.
                            JOBService.UploadErrorCode(workItem, faultEx.Detail.ErrorCode);
                        }
                        catch (CustomException<AdaptorLayerExpArg> )
                        {
                            // any error to upload, push back to work list
                            isPushBack = false;
                            workItem.WorkStatus = WorkStatus.End;
                            ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
                            _logger.Loging("UploadJobProcessor: upload job fail exception by network dis-connect,push back to work list to retry later and cache file.",LogLevel.DEBUG);
                        }
                        
                    }
                }
                else
                {
                    _logger.Loging("UploadJobProcessor: upload job fail exception, go end processor to remove it.",LogLevel.DEBUG);
                }

            }

            catch (Exception e)
            {
                _logger.Loging(e);
                // Retry trace: retryTime 0, sleep 5 s, becomes 1, try; on failure retryTime 1,
                // sleep 5 s, becomes 2, try; then the loop stops. That gives at most two retries,
                // each after a 5 s pause.
                int  retryTime = 0;
                bool uploadJobToServerSucceed = false;

                while (retryTime < 2 && !uploadJobToServerSucceed)
                {
                    _logger.Loging("UploadJobProcessor: Retry upload job result to server .", LogLevel.DEBUG);
                    try
                    {
                        Thread.Sleep(5000);
                        retryTime++;
                        // Set true before the call so that a throw from either upload resets it to
                        // false in the catch below.
                        uploadJobToServerSucceed = true;
                        if (cruncherWorkItem.IsSucceed)
                        {
                            JOBService.FinishJob(workItem);
                        }
                        else
                        {
                            JOBService.UploadErrorCode(workItem,workItem.ErrorCode);
                        }
                    }
                    catch (Exception)
                    {
                        uploadJobToServerSucceed = false;
                    }
                }


                // Both retries failed. The item is cached only when a JobUuid exists, because that
                // value names the cache file. Without one the item is simply ended in finally.
                if(!uploadJobToServerSucceed)
                {
                    if (!string.IsNullOrEmpty(workItem.JobUuid))
                    {
                        CacheUploadCruncherJob2File(workItem);
                    }
                    else
                    {
                        _logger.Loging("UploadJobProcessor: Fail to cache! JobUUID is null or empty",LogLevel.DEBUG);
                    }
                }
                else
                {
                    _logger.Loging("UploadJobProcessor: Success! Retry upload job result to server .", LogLevel.DEBUG);
                }

            }
            finally
            {
                // Runs on every path but is skipped when the item was requeued or cached, since
                // those paths hand the item on themselves.
                if (isPushBack)
                {
                    EndWork(workItem);
                    if (Globals.HaveCruncherJobs)
                    {
                        // A blank CruncherWorkObject starts the next download query while the
                        // global flag says jobs may remain.
                        ServiceFactory.GetWorkItemManager().AddWorkItem(new CruncherWorkObject());
                    }
                }
            }

            _logger.Loging($"{GetType().FullName} finished.", LogLevel.DEBUG);
        }

        /// <summary>
        /// Writes the item to the file JobUuid.ccp under
        /// CruncherFolder/uploadRetryCruncherCacheFiles, replacing any earlier file for that job.
        /// It then waits 60 s, rewrites the file if it vanished meanwhile, and registers it with
        /// CacheUploadFileList. Clearing isPushBack first keeps Do's finally block from ending the
        /// item whether caching succeeds or not.
        /// </summary>
        private void CacheUploadCruncherJob2File(IWorkObject workItem)
        {
            isPushBack = false;
            try
            {
                var retryFolder = Path.Combine(EnvironmentHelper.CruncherFolder, "uploadRetryCruncherCacheFiles");

                if (!Directory.Exists(retryFolder))
                {
                    Directory.CreateDirectory(retryFolder);
                }

                var retryFilePath = Path.Combine(EnvironmentHelper.CruncherFolder, "uploadRetryCruncherCacheFiles", workItem.JobUuid + ".ccp");

                if (File.Exists(retryFilePath))
                {
                    File.Delete(retryFilePath);
                }

                SerializationHelper.ObjectToEncryptedFile(workItem, retryFilePath);

                // seems retry immediately, server is busy, need sleep a while
                Thread.Sleep(60000);
                // A reconnect meanwhile re-reads the cache folder: it refuses the item (still in the
                // work list) but deletes its file, so the file is written again.
                if (!File.Exists(retryFilePath))
                {
                    SerializationHelper.ObjectToEncryptedFile(workItem, retryFilePath);
                }
                CacheUploadFileList.AddNewUploadCacheFileAndRemoveFromWorkList(retryFilePath, workItem,ServiceFactory);

            }
            catch (Exception e)
            {
                _logger.Loging(e);
                _logger.Loging("Job finished, but cannot upload job result, also cannot cache job result: "+ e.Message,LogLevel.WARN);
                // For first retry failure, let's  sleep 60 seconds for second retry. Because the failure indicate the network is broken or server is busy, immediately retry will not help.
                Thread.Sleep(60000);
                // Caching failed, so after the extra pause the item is queued as End rather than
                // dropped.
                workItem.WorkStatus = WorkStatus.End;
                ServiceFactory.GetWorkItemManager().PushAWorkItemToWaiting(workItem);
            }

        }

    }
}
