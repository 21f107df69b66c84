/*
 * Wraps calls to the remote job server for DP jobs. Each public method opens a channel, makes one
 * call through server.Methods, and closes the channel in a finally block, so no connection is kept
 * between calls. Methods differ in how they fail: the lock, unlock, start, rollback, finish,
 * delete and device-query calls log and rethrow, while the listing, summary, license and feature
 * calls log and return an empty, null or false result. The base class supplies the logger, the
 * channel helpers and connection events. UpdateFWDLProgressJob reads the job summary first, so it
 * opens and closes a channel twice.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonConfigFiles;


using System.Threading;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System.Linq;
using Pritatro.DPCommon.JobServiceAccessor;
using System.IO;
using Pritatro.Common.UIController;
using System.IO.Compression;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// Concrete accessor for DP jobs. Channel opening and closing, file upload and file download
    /// come from the base classes, and this class adds the job lifecycle and query calls. It holds
    /// no state of its own.
    /// </summary>
    class DPServerAccessor : ExecutorJobServiceAccessor, IDPServerAccessor
    {

        private const string UelogManifest = "Manifest.xml";
        private const string UelogFileRequest = "filerequest";
        private const string UelogFileType = "file_type";
        /// <summary>
        /// Passes every dependency straight to the base class. Nothing else is set up here.
        /// </summary>
        public DPServerAccessor(ChannelManagement channelManagement, GUIClientManager guiClientManager, PackagesDepository packagesDepository, AppConfiguration appConfiguration, ICommonLog logger)
            : base(channelManagement, guiClientManager, packagesDepository, appConfiguration, logger)
        {
            
        }

        /// <summary>
        /// Returns the bytes that DPDeleteCompletedWriteTask gives back. Any exception is logged at
        /// DEBUG and rethrown after the finally block has closed the channel.
        /// </summary>
        public byte[] DeleteCompletedTaskFromJob(Guid jobUuid, Guid taskUuid, int sessionId)
        {
            RMClient server = null;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                // Most job calls open their channel with DoOpenChannel. The device-query, file,
                // feature, package and auto-add methods ask OpenChannel for a specific ChannelType
                // instead.
                server = DoOpenChannel();
                return server.Methods.DPDeleteCompletedWriteTask(jobUuid, taskUuid, sessionId);
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in DeleteCompletedTaskFromJob() - {e}", LogLevel.DEBUG);
                throw; 
            }
            finally
            {
                _logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
        } 

        /// <summary>
        /// Collects pending jobs page by page over one channel. It starts at Globals.pageIndex with
        /// Globals.pageSize items per page, and stops at a null or empty page or when the page
        /// start reaches Globals.maxActiveWorkItemCount.
        /// </summary>
        public List<JobSummary> ListPendingDPJobs(int connectionMethods)
        {
            // The list is returned even after a failure, so the caller gets whatever pages arrived
            // before the exception, which may be none.
            List<JobSummary> totalList = new List<JobSummary>();
            RMClient server = null;
            // The globals are copied into locals, so advancing the page index here never changes
            // Globals.pageIndex.
            int indx = Globals.pageIndex;
            int lmt = Globals.pageSize;
            int maxActiveWorkItemCount = Globals.maxActiveWorkItemCount;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = DoOpenChannel();

                // Example with indx 1, lmt 50 and max 120: pages 1, 2 and 3 are requested, since
                // their starts of 0, 50 and 100 are each below 120. Page 4 starts at 150 and is
                // not requested, so up to 150 jobs can be collected.
                while (((indx - 1) * lmt) < maxActiveWorkItemCount)
                {
                    var list = server.Methods.ListPendingDPJobs(connectionMethods, indx , lmt);
                    if (list == null || list.Count == 0)
                        break;
                    
                    totalList.AddRange(list);
                    indx = indx + 1;
                }

                if (totalList.Count > 0)
                {
                    _logger.Loging($"OTAP limit: ListPendingDPJobs(). Downloaded Jobs | Max Active Items : {totalList.Count} | {maxActiveWorkItemCount}", LogLevel.INFO);
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown, so a failed listing looks like a short or empty
                // list to the caller.
                _logger.Loging($"Exception in ListPendingDPJobs() - {e}", LogLevel.DEBUG);
            }
            finally
            {
                _logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
            return totalList;
        }

        // Query Active FWDL Jobs
        public List<JobSummary> ListRunningFwdlDPJobs()
        {
            RMClient server = null;
            List<JobSummary> list = new List<JobSummary>();
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = DoOpenChannel();
                list = server.Methods.ListRunningFwdlDPJobs();
            }
            catch (Exception e)
            {
                _logger.Loging($"FWDL : Server connection exception occurred when getting active FWDL jobs. - {e}", LogLevel.DEBUG);
                // Unlike the other list methods here, a failure becomes a CommonException with
                // DP_SERVER_CONNECTION_EXCEPTION, so callers can tell a failed query from an empty
                // result. The original exception only reaches the DEBUG log.
                throw new CommonException(CommonErrorCode.DP_SERVER_CONNECTION_EXCEPTION);
            }
            finally
            {
                _logger.Loging("CloseChannel(server)", LogLevel.INFO);
                this.CloseChannel(server);
            }
            return list;
        }

        /// <summary>
        /// Returns null when the remote call throws. UpdateFWDLProgressJob calls this method before
        /// it sends a progress update.
        /// </summary>
        public JobSummary GetJobSummaryForDP(System.Guid jobUuid)
        {
            RMClient server = null;
            var jobSummary = (JobSummary)null;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = DoOpenChannel();
                jobSummary = server.Methods.GetJobSummaryForDP(jobUuid);
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in GetJobSummaryForDP() - {e}", LogLevel.DEBUG);
            }
            finally
            {
                _logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
            return jobSummary;
            
        }

        /// <summary>
        /// Returns whatever the server returns. On an exception it returns null, not an empty list.
        /// </summary>
        public List<JobSummary> ListWiredPendingAndSchedulingDPJob()
        {
            RMClient server = null;
            var listJobSummary = (List<JobSummary>)null;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = DoOpenChannel();
                listJobSummary = server.Methods.ListWiredPendingAndSchedulingDPJob();
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in ListWiredPendingAndSchedulingDPJob() - {e}", LogLevel.DEBUG);
            }
            finally
            {
                _logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
            return listJobSummary;
        }


        /// <summary>
        /// A null or empty result is only logged and is passed back as it is, so callers must
        /// handle both. Exceptions are rethrown.
        /// </summary>
        public List<DPJobQueryResult> QueryJobForDevice(DeviceIDType idType, List<string> idList)
        {
            RMClient server = null;
            try
            {
                server = OpenChannel(ChannelType.DATA_CHANNEL);
                var jobList = server.Methods.QueryPendingDPJobByID(idType, idList);
                if (jobList == null || jobList.Count == 0)
                {
                    _logger.Loging("Server Error: DPJobQueryResult == null, something wrong in the server", LogLevel.DEBUG);
                }

                return jobList;
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in QueryJobForDevice() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Reads the file over FILEDATA_CHANNEL through the base overload. That overload takes the
        /// channel by ref and may reassign it, and the finally block closes whatever instance the
        /// variable holds afterwards. Returns null on any exception.
        /// </summary>
        public byte[] GetRMFileContent(string fileUUID)
        {
            RMClient server = null;
            try
            {
                server = OpenChannel(ChannelType.FILEDATA_CHANNEL);
                var content = GetRMFileContent(ref server, fileUUID);
                return content;
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in DownloadLastPBA() - {e}", LogLevel.DEBUG);
                return null;
            }
            finally
            {
				_logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
        }
        
        /// <summary>
        /// Fetches the stored file by UUID like GetRMFileContent, but over DATA_CHANNEL. It returns
        /// null instead of throwing when the download fails.
        /// </summary>
        public byte[] DownloadLastPBA(string pbaFileUuid, TaskOpType taskType)
        {
            RMClient server = null;
            try
            {
                server = OpenChannel(ChannelType.DATA_CHANNEL);
                var pbaContent = GetRMFileContent(ref server, pbaFileUuid);
                return pbaContent;
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in DownloadLastPBA() - {e}", LogLevel.DEBUG);
                return null;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Completes a job in one of three ways, checked in order. An identical write or a
        /// switch-over-only job finishes with a null update request. A transfer to complete status
        /// sends UpdateRequest unchanged. Any other job first uploads XpbaData as a CODEPLUG file
        /// and stores the returned UUID in UpdateRequest.FileUuid, and only then finishes. JobUuid
        /// must parse as a Guid, or new Guid throws and the exception is rethrown.
        /// </summary>
        public void FinishJob(UpdateDPJobData dpJobData)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                // Because this test comes first, an identical write or switch-over job finishes
                // without its UpdateRequest even when IsTransferJobToCompleteStatus is also set.
                if (dpJobData.IsIdenticalWrite || dpJobData.IsSwitchOverOnly)
                {
                    server.Methods.DPFinishJob(new Guid(dpJobData.JobUuid), dpJobData.TimeStamp, null);
                }
                else if (dpJobData.IsTransferJobToCompleteStatus)
                {
                    server.Methods.DPFinishJob(new Guid(dpJobData.JobUuid), dpJobData.TimeStamp, dpJobData.UpdateRequest);
                }
                else
                {
                    if (dpJobData.XpbaData != null)
                    {
                        // The upload must come before DPFinishJob, so that the request sent to the
                        // server already names the stored file.
                        dpJobData.UpdateRequest.FileUuid = AddRMFile(server, new Guid(dpJobData.JobUuid), FileType.CODEPLUG, dpJobData.XpbaData);
                    }
                    server.Methods.DPFinishJob(new Guid(dpJobData.JobUuid), dpJobData.TimeStamp, dpJobData.UpdateRequest);
                    
                }
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in FinishJob() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                CloseChannel(server);
            }
        }

        /// <summary>
        /// Opens the zip at file and extracts the first entry whose full path ends with name,
        /// ignoring case, into the system temp folder, overwriting any existing file. Returns that
        /// path, or null if no entry matches. Example: with name "manifest.xml", the entry
        /// "logs/Manifest.XML" matches and is written to the temp folder as Manifest.XML.
        /// </summary>
        private String ExtractFileByName(String file, String name)
        {
            String tempPath = System.IO.Path.GetTempPath();
            String cccohFile = null;
            using (ZipArchive zip = ZipFile.OpenRead(file))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    if (entry.FullName.ToUpperInvariant().EndsWith(name.ToUpperInvariant(),StringComparison.OrdinalIgnoreCase))
                    {
                        // entry.Name drops the folder part of the path, so the extracted file
                        // always lands directly in the temp folder.
                        cccohFile = Path.Combine(tempPath, entry.Name);
                        entry.ExtractToFile(cccohFile, true);
                        break;
                    }
                }
            }

            return cccohFile;
        }        

        /// <summary>
        /// Sends the job's TimeStamp along with its UUID and returns the server's answer. Failures
        /// are rethrown, so a false result always comes from the server itself.
        /// </summary>
        public bool LockJob(ExecutorJobBase jobInfo)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                _logger.Loging("Start Lock DP Job: " + jobInfo.JobUuid.ToString(), LogLevel.INFO);
                return server.Methods.DPLockJob(jobInfo.JobUuid, jobInfo.TimeStamp);
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in LockJob() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Same pattern as LockJob, with no result returned. Failures are rethrown.
        /// </summary>
        public void UnlockJob(ExecutorJobBase jobInfo)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                _logger.Loging("Start Unlock DP Job: " + jobInfo.JobUuid.ToString(), LogLevel.INFO);
                server.Methods.DPUnlockJob(jobInfo.JobUuid, jobInfo.TimeStamp);
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in UnlockJob() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// autoRevertJobStatus is passed to DPStartJob unchanged and defaults to true.
        /// </summary>
        public JobStatusUpdateResult StartExecutingJob(ExecutorJobBase jobInfo, bool autoRevertJobStatus = true)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                _logger.Loging("Start Executing DP Job: " + jobInfo.JobUuid.ToString(), LogLevel.INFO);
                return server.Methods.DPStartJob(jobInfo.JobUuid, jobInfo.TimeStamp, autoRevertJobStatus);
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in StartExecutingJob() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Rolls the job back by calling DPPendJob, which takes the job UUID and TimeStamp. Returns
        /// the server's status result.
        /// </summary>
        public JobStatusUpdateResult RollbackJob(ExecutorJobBase jobInfo)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                _logger.Loging("Rollback DP Job: " + jobInfo.JobUuid.ToString(), LogLevel.INFO);
                return server.Methods.DPPendJob(jobInfo.JobUuid, jobInfo.TimeStamp);
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in RollbackJob() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }


        // Update Active FWDL Job Progress
        public JobStatusUpdateResult UpdateFWDLProgressJob(UpdateDPJobData dpJobData)
        {
            RMClient server = null;
            try
            {
                // This lookup opens and closes its own channel before the update channel below is
                // opened. It returns null if its call fails.
                var jobSummary = GetJobSummaryForDP(new Guid(dpJobData.JobUuid));
                //When call DPUpdateFWDLProgressJob, need to check if job was cancelled(JobStatus=Off) during Progress, if yes, not call DPUpdateFWDLProgressJob (especially for upload xPBA).
                if (jobSummary.JobStatus != JobStatus.OFF)
                {
                    // The channel is opened only when the job is not OFF. In the OFF branch server
                    // stays null, and the finally block passes that null to CloseChannel.
                    server = DoOpenChannel();
                    JobStatusUpdateResult jobStatusUpdateResult;
                    // Unlike FinishJob, only IsIdenticalWrite is checked here. An identical write
                    // sends UpdateRequest without uploading XpbaData.
                    if (dpJobData.IsIdenticalWrite)
                    {
                        jobStatusUpdateResult = server.Methods.DPUpdateFWDLProgressJob(new Guid(dpJobData.JobUuid), dpJobData.TimeStamp, dpJobData.UpdateRequest);
                    }
                    else
                    {
                        if (dpJobData.XpbaData != null)
                        {
                            dpJobData.UpdateRequest.FileUuid = AddRMFile(server, new Guid(dpJobData.JobUuid), FileType.CODEPLUG, dpJobData.XpbaData);
                        }
                        jobStatusUpdateResult = server.Methods.DPUpdateFWDLProgressJob(new Guid(dpJobData.JobUuid), dpJobData.TimeStamp, dpJobData.UpdateRequest);
                    }
                    return jobStatusUpdateResult;
                }
                else
                {
                    // When the job is OFF, no update is sent. The result is built from the summary
                    // just read, so the caller sees the server's current status and timestamp.
                    return new JobStatusUpdateResult(){JobUuid = jobSummary.JobUuid,
                                                        CruncherStatus = jobSummary.CruncherStatus,
                                                        JobStatus = jobSummary.JobStatus,
                                                        Timestamp = jobSummary.TimeStamp};
                }
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in DPUpdateFWDLProgressJob - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }


        /// <summary>
        /// Returns false on any exception, so false means either that the features are not present
        /// or that the call failed.
        /// </summary>
        public bool CheckRadioFeatures(string radioSN, List<int> featureNames)
        {
            bool hr;
            RMClient server = null;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = OpenChannel(ChannelType.DATA_CHANNEL);
                hr = server.Methods.CheckRadioFeatures(radioSN, featureNames);
            }
            catch (Exception e)
            {
                _logger.Loging($" throw exp in CheckRadioFeatures - {e}", LogLevel.DEBUG);
                hr = false;
            }
            finally
            {
                _logger.Loging("CheckRadioFeatures:  CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }

            return hr;
        }

        /// <summary>
        /// The factory only returns an implementor for ASTRO. For any other PACType the method
        /// returns null rather than an empty list. Errors are rethrown.
        /// </summary>
        public List<Package> GetVAPacakgesList(PACType pacType)
        {
            List<Package> packageLst = null;
            RMClient server = null;
            try
            {
                server = OpenChannel(ChannelType.DATA_CHANNEL);
                if (server == null)
                {
                    _logger.Loging($"throw new NullReferenceException(iTMServer object initialize failed.);", LogLevel.INFO);
                    throw new NullReferenceException("iTMServer object initialize failed.");
                }
                // The implementor wraps the open channel, so it must be used before the finally
                // block closes that channel.
                IRMServerImplementor rmServerImplementor = RMServerImplementorFactory.Create(server, pacType);

                if (rmServerImplementor != null)
                {
                    packageLst = rmServerImplementor.ListVoiceAnnouncement().ToList();
                }
                return packageLst;
            }
            catch (Exception e)
            {
                _logger.Loging($"throw ex in GetVAPacakgesList - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Converts each string to a Guid, asks the server which of those jobs are canceled or
        /// removed, and returns them as strings. Guid.ToString uses the lowercase hyphenated
        /// format, so the returned strings may differ in case or braces from the input strings. A
        /// malformed input string throws FormatException, which is caught, and an empty list is
        /// returned.
        /// </summary>
        public List<string> CheckCanceledOrRemovedJobs(List<string> downloadedStatusOffJobUuids)
        {
            RMClient server = null;
            var canceledOrRemovedJobs = new List<string>();
            try
            {
                server = DoOpenChannel();
                var uuidList = new List<Guid>();
                downloadedStatusOffJobUuids.ForEach(q => uuidList.Add(new Guid(q)));
                server.Methods.CheckCanceledOrRemovedJobs(uuidList).ForEach(q => canceledOrRemovedJobs.Add(q.ToString()));
                return canceledOrRemovedJobs;
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in ListWiredPendingAndSchedulingDPJob() - {e}", LogLevel.DEBUG);
                // Only if error while contacting server, return empty array.
                return new List<string>();
            }
            finally
            {
                this.CloseChannel(server);
            }
        }
        public void GetLicense(string ID, out byte[] response)
        {
            RMClient server = null;
            // The out parameter is preset to null so it is definitely assigned when the exception
            // is swallowed and the method returns normally.
            response = null;
            try
            {
                _logger.Loging("server = OpenChannel(server);", LogLevel.INFO);
                server = DoOpenChannel();
                server.Methods.GetLicense(ID, out response);
                
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in ListPendingDPJobs() - {e}", LogLevel.DEBUG);
            }
            finally
            {
                _logger.Loging("CloseChannel(server);", LogLevel.INFO);
                this.CloseChannel(server);
            }
        }

        /// <summary>
        /// Skips the server entirely and returns false without opening a channel when
        /// Globals.bRMServerConnected is not true. A failed remote call also gives false.
        /// </summary>
        public bool PerformAutoAddDevice(AutoAddRadioRequest request)
        {
            bool bResult = false;
            if (Globals.bRMServerConnected == true)
            {
                RMClient server = null;
                try
                {
                    server = OpenChannel(ChannelType.DATA_CHANNEL);
                    bResult = server.Methods.AutoAddDevice(request);
                }
                catch (Exception e)
                {
                    bResult = false;
                    _logger.Loging($"Exception in PerformAutoAdd() - {e}", LogLevel.DEBUG);
                }
                finally
                {
                    this.CloseChannel(server);
                }
            }

            return bResult;
        }


        /// <summary>
        /// Opens no channel. It hands the job's item list to the packages depository and returns
        /// that object's IAsyncResult.
        /// </summary>
        public IAsyncResult AsyncDownloadPackages(string JobUuid, KeyValuePair<string, DownlaodItemParam>[] itemlist)
        {
            return _packagesDepository.Apply(JobUuid, itemlist);
        }

        /// <summary>
        /// Returns the Guid that the server call gives back. Exceptions are logged and rethrown.
        /// </summary>
        public Guid ReplaceCVNWithOMAP(Guid cvnFileUuid)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                return server.Methods.ReplaceCVNWithOMAP(cvnFileUuid);
            }
            catch (Exception e)
            {
                _logger.Loging($"Exception in ReplaceCVNWithOMAP() - {e}", LogLevel.DEBUG);
                throw;
            }
            finally
            {
                this.CloseChannel(server);
            }
        }
    }
}
