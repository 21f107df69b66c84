/*
 * Pulls the next job from the remote server, fills a JPJobData with the files and package lists or
 * content the job needs, and later sends the results back. GetJPJob and FinishJPJob each open
 * their own channel and close it in a finally block. Helpers that take the client by ref may close
 * and reopen it after a communication error, so the caller closes whatever instance its variable
 * holds at the end. Package and file content comes from the shared packages depository, whose
 * async result state is either a CommonException or a list of byte arrays; the code pairs the i-th
 * array with the i-th requested item. GetJPJob turns every failure into an error code on the
 * returned data, while FinishJPJob logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using Pritatro.DPCommon.JobServiceAccessor;
using System.ServiceModel;
using System.IO;
using Pritatro.Common.CruncherModel;
using Pritatro.Common.CommonUtility;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonLib;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.UIController;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.EntityModel;
using System.Globalization;
using DBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
using DownlaodItemParam = Pritatro.DPCommon.JobServiceAccessor.DownlaodItemParam;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// JobProcessingServerAccessor
    /// </summary>
    class JPServerAccessor : ExecutorJobServiceAccessor, IJPServerAccessor
    {
        #region const fields
        /// <summary>
        /// Thrown when a read job's codeplug has no file reference, or when a template-mode read
        /// job has no radio.
        /// </summary>
        private const string InvalidJobDataErrorMessage = "Invalid JP Job Data";
        #endregion
        #region constructor
        /// <summary>
        /// Adds no state of its own: the channel helpers, _packagesDepository, _appConfiguration
        /// and _logger used below all come from the base accessor.
        /// </summary>
        public JPServerAccessor(ChannelManagement channelManagement, GUIClientManager guiClientManager, PackagesDepository packagesDepository, AppConfiguration appConfiguration, ICommonLog logger) : base(channelManagement, guiClientManager, packagesDepository, appConfiguration, logger)
        {

        }
        #endregion
        #region IJobServiceAccessor Members

        /// <summary>
        /// Never throws. If there is no job, it returns the JPJobData just constructed, before
        /// SetupByJobSummary has run. If a step fails, the returned data has ErrorCode set and may
        /// be only partly filled.
        /// </summary>
        public JPJobData GetJPJob()
        {
            var jpJobData = new JPJobData();

            // Declared outside the try so the finally block can close it even when a later call
            // fails, and so the ref helpers can swap in a reopened instance.
            RMClient server = null;

            try
            {
                server = DoOpenChannel();

                var job = server.Methods.GetNextJPJob();
                // Returning here still runs the finally block, so the channel opened above is
                // closed.
                if (job == null)  // Nothing to do
                {
                    _logger.Loging("GetNextJPJob................ No job available");
                    return jpJobData;
                }
                // A summary that carries both a template and a configuration is refused. The
                // exception goes to the catch below and is reported as JP_SERVER_SYS_ERROR.
                if (job.Configuration != null && job.Template != null)
                {
                    throw new Exception("Invalid Job Data, job contains both template and configuration data");
                }
                _logger.Loging(string.Format("Get a Job from Server: {0}", job.JobUuid));
                // Must run before JobType and JPData are read below, because both come from the
                // job summary set up here.
                jpJobData.SetupByJobSummary(job);

                // Read jobs first fetch and decode the codeplug file, which also fills
                // CodeplugVersion and the radio's ProductFamily, and then list the server
                // packages. The device info returned through out is not used again here.
                if (jpJobData.JobType == DBConstants.JobType.READ)
                {
                    Pritatro.Common.Communication.CommonUtil.DeviceInfo devInfo;
                    ValidateJpJobDataAndGetRMFile(jpJobData.JPData, job, ref server, out devInfo);
                    GetReadData(jpJobData.JPData, job, ref server);
                }
                else if (jpJobData.JobType == DBConstants.JobType.NORMAL || jpJobData.JobType == DBConstants.JobType.RESTORE 
                    || jpJobData.JobType == DBConstants.JobType.FACTORY_RESET)
                {
                    // These three write-type jobs download the PBA, archive, configuration and
                    // package content. Any other job type returns with only the summary data in
                    // place.
                    GetWriteData(jpJobData.JPData, job, ref server);
                }

               
            }
            catch (Exception e)
            {
                _logger.Loging("GetJPJob: " + e.Message, LogLevel.LOG_ERROR);
                // Only OutOfMemoryException gets its own code. Every other exception, including a
                // CommonException that carries its own code or a WCF fault, is reported as
                // JP_SERVER_SYS_ERROR.
                jpJobData.ErrorCode = e is OutOfMemoryException ? CommonErrorCode.JP_SERVER_OUT_OF_MEMORY : CommonErrorCode.JP_SERVER_SYS_ERROR;
                _logger.Loging(string.Format("ErrorCode: {0}", jpJobData.ErrorCode), LogLevel.LOG_ERROR);
            }
            finally
            {
                // Receives the current value of server, which may be a channel reopened by a retry
                // helper, or null if DoOpenChannel threw.
                CloseChannel(server);
            }
            return jpJobData;
        }

        /// <summary>
        /// Opens a new channel rather than reusing the one from GetJPJob. Unlike GetJPJob, it logs
        /// and then rethrows, so the caller sees every failure.
        /// </summary>
        public void FinishJPJob(JPJobData jpJobData)
        {
            RMClient server = null;
            try
            {
                server = DoOpenChannel();
                var cruncher = jpJobData.JPData;
                // A null error code counts as success. Any nonzero value marks the job failed on
                // the server, and no result data is uploaded.
                var errorCode = cruncher.ErrorCode ?? 0;
                if (errorCode != 0)
                {
                    // Returning inside the try still closes the channel in the finally block.
                    JobFailedWithErrorCode(server, jpJobData.JobUuid, errorCode);
                    return;
                }

                // NORMAL and RESTORE share one path. Job types not listed send nothing to the
                // server.
                switch (jpJobData.JobType)
                {
                    case DBConstants.JobType.READ:
                        FinishReadJob(jpJobData, cruncher, server);
                        break;
                    case DBConstants.JobType.NORMAL:
                    case DBConstants.JobType.RESTORE:
                        FinishWriteJob(jpJobData, cruncher, server);
                        break;
                    case DBConstants.JobType.FACTORY_RESET:
                        FinishFactoryResetJob(jpJobData, cruncher, server);
                        break;
                }
            }
            catch (Exception e)
            {
                _logger.Loging("FinishJPJob: " + e.Message, LogLevel.LOG_ERROR);
                throw;
            }
            finally
            {
                CloseChannel(server);
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// Needs the PBA produced by the cruncher; without it the job is failed with
        /// JP_SERVER_INVALID_READ_DATA. It builds and sends the same update request as
        /// FinishWriteJob.
        /// </summary>
        private void FinishFactoryResetJob(JPJobData jpJobData, CruncherData cruncher, RMClient server)
        {
            if (cruncher.pbaFile == null)
            {
                JobFailedWithErrorCode(server, jpJobData.JobUuid, (int)CommonErrorCode.JP_SERVER_INVALID_READ_DATA);
                return;
            }

            // AddRMFile runs while the initializer is evaluated, so the PBA is stored as a PBA
            // file before PrecheckedCodeplugForJob is called. If that upload throws, no update is
            // sent.
            var tmpWrieteUpdateEntity = new JPWriteJobUpdateRequest()
            {
                JobUuid = jpJobData.JobUuid,
                TimeStamp = jpJobData.TimeStamp,
                FeaturesExchangeData = cruncher.FeaturesExchangeData,
                JPWriteJobUpdateData = cruncher.WriteJobUpdateData,
                PbaFileUuid = AddRMFile(server, jpJobData.JobUuid, DBConstants.FileType.PBA, cruncher.pbaFile),
            };

            server.Methods.PrecheckedCodeplugForJob(tmpWrieteUpdateEntity);
        }

        /// <summary>
        /// Used for NORMAL and RESTORE jobs. A missing PBA fails the job with the read-data error
        /// code instead of throwing.
        /// </summary>
        private void FinishWriteJob(JPJobData jpJobData, CruncherData cruncher, RMClient server)
        {
            if (cruncher.pbaFile == null)
            {
                JobFailedWithErrorCode(server, jpJobData.JobUuid, (int)CommonErrorCode.JP_SERVER_INVALID_READ_DATA);
                return;
            }

            // The request refers to the uploaded PBA by the uuid returned from AddRMFile, not by
            // its bytes.
            var tmpWrieteUpdateEntity = new JPWriteJobUpdateRequest()
            {
                JobUuid = jpJobData.JobUuid,
                TimeStamp = jpJobData.TimeStamp,
                FeaturesExchangeData = cruncher.FeaturesExchangeData,
                JPWriteJobUpdateData = cruncher.WriteJobUpdateData,
                PbaFileUuid = AddRMFile(server, jpJobData.JobUuid, DBConstants.FileType.PBA, cruncher.pbaFile),
            };

            server.Methods.PrecheckedCodeplugForJob(tmpWrieteUpdateEntity);
        }

        /// <summary>
        /// Checks the read output, uploads package content so the codeplug or template refers to
        /// stored files, then sends a single populate request. Each failed check reports an error
        /// code and returns without sending anything else.
        /// </summary>
        private void FinishReadJob(JPJobData jpJobData, CruncherData cruncher, RMClient server)
        {
            // Both the read codeplug and the radio are required for every read job.
            if (cruncher.Codeplug == null || cruncher.Radio == null)
            {
                JobFailedWithErrorCode(server, jpJobData.JobUuid, (int)CommonErrorCode.JP_SERVER_INVALID_READ_DATA);
                return;
            }
            // Extra output is required only when a document is to be generated or internal up data
            // is present. A configuration-mode job then needs Configuration.DBNode, and a
            // template-mode job needs the archive file.
            if ((jpJobData.IsGenerateDocument) || (jpJobData.JPData.InternalUpData != null))
            {

                if ((jpJobData.IsConfigurationModeJob && cruncher.Configuration?.DBNode == null) ||
                    (!jpJobData.IsConfigurationModeJob && cruncher.arvFile == null))
                {
                    JobFailedWithErrorCode(server, jpJobData.JobUuid, (int)CommonErrorCode.JP_SERVER_INVALID_READ_DATA);
                    return;
                }
                else if (cruncher.Configuration?.DBNode == null && jpJobData.IsConfigurationModeJob)
                {
                    JobFailedWithErrorCode(server, jpJobData.JobUuid, (int)CommonErrorCode.JP_SERVER_INVALID_READ_DATA);
                    return;
                }
            }
            // update需要用到错误时package的内容（DVRS file name）
            CruncherProcessPackagesPerReadJob(cruncher, server, jpJobData);

            // Packages are processed before this request is built. The upload steps write file
            // uuids into the codeplug and template objects that the request then carries.
            var tmpReadUpdateEntity = new JPReadJobUpdateRequest()
            {
                JobUuid = jpJobData.JobUuid,
                TimeStamp = jpJobData.TimeStamp,
                ReadingRadio = cruncher.Radio,
                ReadingCodeplug = cruncher.Codeplug
            };

            // DBNode is cleared only when neither a document nor internal up data is wanted, which
            // are the cases where the check above did not require it.
            if (jpJobData.IsConfigurationModeJob)
            {
                if (!jpJobData.IsGenerateDocument && jpJobData.JPData.InternalUpData == null)
                {
                    // No need to save the very large codeplug text 
                    cruncher.Configuration.DBNode = null;
                }
                tmpReadUpdateEntity.ReadingConfiguration = cruncher.Configuration;
            }
            else
            {
                // A template that has no FileUuid yet is stored as an ARCHIVE file from arvFile.
                // Its RMFile is then cleared so the request carries the reference, not the
                // content. A template that already has a uuid is not added to the request.
                if (cruncher.Codeplug != null && cruncher.Template != null)
                {
                    if (!cruncher.Template.FileUuid.HasValue)
                    {
                        cruncher.Template.FileUuid = AddRMFile(server, jpJobData.JobUuid, DBConstants.FileType.ARCHIVE, cruncher.arvFile);
                        cruncher.Template.RMFile = null;
                        tmpReadUpdateEntity.ReadingTemplate = cruncher.Template;
                    }
                }
            }
            _logger.Loging("PopulateCodeplugForJob start");
            // One call sends the radio, the codeplug, and either the configuration or a newly
            // stored template.
            server.Methods.PopulateCodeplugForJob(tmpReadUpdateEntity);
            _logger.Loging("PopulateCodeplugForJob End");
        }

        /// <summary>
        /// Asks the server to put its running jobs back to awaiting. Errors are logged and not
        /// rethrown, so the caller carries on, and the null check skips the call when no channel
        /// was returned.
        /// </summary>
        public void HandleRunningJpJobsOnServiceTermination()
        {
            RMClient server = null;
            try
            {
                _logger.Loging("Running HandleRunningJpJobsOnServiceTermination...");
                server = DoOpenChannel();
                server?.Methods.ResetRunningJpJobsToAwaiting();
            }
            catch (Exception e)
            {
                _logger.Loging("Error during handling running jobs on service termination: " + e.Message, LogLevel.LOG_ERROR);
            }
            finally
            {
                CloseChannel(server);
            }
        }

        /// <summary>
        /// Validate the JobData and get the Device Info.
        /// </summary>
        /// <param name="JPJobData"></param>
        /// <param name="server"></param>
        private void ValidateJpJobDataAndGetRMFile(CruncherData JPJobData, JPJobSummary jobSummary, ref RMClient server, out DeviceInfo devInfo)
        {
            // The parameter named JPJobData is the cruncher data. Its codeplug must refer to a
            // stored file, because that file is the source of the device info.
            if (JPJobData.Codeplug == null || !JPJobData.Codeplug.FileUuid.HasValue)
            {
                throw new CommonException(InvalidJobDataErrorMessage);
            }

            // Get the file and calculate hash code
            JPJobData.pbaFile = GetRMFileContent(ref server, JPJobData.Codeplug.FileUuid.ToString());
            // GetRMFileContent may replace server through ref. A null result is reported as
            // JP_SERVER_INVALID_OBJECT rather than as a data error.
            if (JPJobData.pbaFile == null)
            {
                throw new CommonException(CommonErrorCode.JP_SERVER_INVALID_OBJECT, "Invalid value for read pba");
            }

            // The same decoded bytes are deserialized twice. The first pass as DeviceInfo reads
            // the family. For ASTRO devices a second pass as AmpDeviceInfo supplies LastSetJobUuid
            // and replaces devInfo.
            var buf = CombineTool.DecodeDeviceInfo(JPJobData.pbaFile);
            devInfo = (DeviceInfo)CombineTool.ByteArrayToObject(buf);
            if (devInfo.Family.HasFlag(ProductFamily.ASTRO))
            {
                var astroDeviceInfo = (AmpDeviceInfo)CombineTool.ByteArrayToObject(buf);
                JPJobData.Codeplug.LastSetJobUuid = astroDeviceInfo.LastSetJobUuid;
                devInfo = astroDeviceInfo;
            }

            // The version always comes from the device. The family is converted with the summary
            // radio's family as a second input, so Radio must already be set by SetupByJobSummary.
            JPJobData.Codeplug.CodeplugVersion = devInfo.CodeplugVersion;
            JPJobData.Radio.ProductFamily = (int)ProductFamilyConverter.FromCCCProductFamily(devInfo.Family, jobSummary.Radio.ProductFamily);
        }

        /// <summary>
        /// Template-mode reads need the radio and may load the last archive from the cache. Every
        /// read then runs the four package listings in a fixed order, and each listing may replace
        /// server.
        /// </summary>
        private void GetReadData(CruncherData JPJobData, JPJobSummary jobSummary, ref RMClient server)
        {
            if (jobSummary.IsTemplateModeJob)
            {
                if (JPJobData.Radio == null)
                {
                    throw new CommonException(InvalidJobDataErrorMessage);
                }

                JPJobData.ctFile = null;
                // ctFile stays null when the summary has no valid last archive uuid.
                if (jobSummary.LastArchiveFileUuid.IsValidUuid())
                {
                    JPJobData.ctFile = GetRMFileFromCache(ref server, jobSummary.JobUuid.ToString(), jobSummary.LastArchiveFileUuid.ToString());
                }
            }

            // VA and CA certificate lists are fetched for every PAC type. The TTS VA and DVRS
            // lists are fetched only for ASTRO, which each method checks itself.
            CruncherGetPackagesPerReadJob(ref server, JPJobData);

            CruncherGetCAPackagesPerReadJob(ref server, JPJobData);

            CruncherGetTTSVAPackagesPerReadJob(ref server, JPJobData);

            CruncherGetDVRSPackagesPerReadJob(ref server, JPJobData);
        }

        /// <summary>
        /// Makes up to 3 attempts. Each failure decrements the counter and sleeps 5 s, and the
        /// third failure throws: failure 1 leaves 2, failure 2 leaves 1, failure 3 leaves 0 and
        /// throws. That gives at most 3 calls and 10 s of sleep.
        /// </summary>
        private void CruncherGetPackagesPerReadJob(ref RMClient server, CruncherData crunchrData)
        {
            var vaRetry = 3;
            while (vaRetry > 0)
            {
                try
                {
                    // The implementor is created again on each attempt, so after a reopen it is
                    // bound to the new channel. If the factory returns null, VAPackages is left
                    // unchanged and the loop exits at the break.
                    var serverImp = RMServerImplementorFactory.Create(server, _appConfiguration.PACsType);
                    // 1st download
                    if (serverImp != null)
                        crunchrData.VAPackages = serverImp.ListVoiceAnnouncement();
                }
                catch (FaultException)
                {
                    // This catch must stay ahead of the CommunicationException catch because
                    // FaultException derives from it. Faults reported by the server are passed up
                    // at once rather than retried.
                    throw;
                }
                catch (CommunicationException e)
                {
                    _logger.Loging("vaRetry: " + vaRetry + "\n" + e.Message);
                    CloseChannel(server);
                    // The reopened channel goes back to the caller through the ref parameter, so
                    // the later listings use it and the caller closes it.
                    server = OpenChannel(CommonEntity.ChannelType.ServiceChannel);
                    // The counter drops after the reopen. Even the final failed attempt therefore
                    // leaves a freshly opened channel in server for the caller to close.
                    vaRetry--;
                    if (vaRetry <= 0)
                    {
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListVoiceAnnouncement()", "Failed to connect to server"));
                    }
                    System.Threading.Thread.Sleep(5000);
                    continue;
                }
                catch (Exception e)
                {
                    // Errors other than communication errors are retried on the same channel, with
                    // no reopen.
                    _logger.Loging("vaRetry: " + vaRetry + "\n" + e.Message);
                    vaRetry--;
                    if (vaRetry <= 0)
                    {
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListVoiceAnnouncement()", "Failed to connect to server"));
                    }
                    System.Threading.Thread.Sleep(5000);
                    continue;
                }
                // Reached only after an attempt that did not throw.
                break;
            }
        }

        /// <summary>
        /// Same retry pattern as the VA listing, applied only when the configured PAC type is
        /// ASTRO. For other types TTSVAPackages is left untouched.
        /// </summary>
        private void CruncherGetTTSVAPackagesPerReadJob(ref RMClient server, CruncherData crunchrData)
        {
            if (_appConfiguration.PACsType == DBConstants.PACType.ASTRO)
            {
                var ttsVaRetry = 3;
                while (ttsVaRetry > 0)
                {
                    try
                    {
                        var serverImp = RMServerImplementorFactory.Create(server, _appConfiguration.PACsType);
                        // 1st download
                        if (serverImp != null)
                            crunchrData.TTSVAPackages = serverImp.ListTtsVoiceAnnouncement();
                    }
                    catch (FaultException)
                    {
                        throw;
                    }
                    catch (CommunicationException e)
                    {
                        _logger.Loging("ttsVaRetry: " + ttsVaRetry + "\n" + e.Message);
                        CloseChannel(server);
                        // As with the VA listing, the reopened channel reaches the caller through
                        // ref.
                        server = OpenChannel(CommonEntity.ChannelType.ServiceChannel);
                        ttsVaRetry--;
                        if (ttsVaRetry <= 0)
                        {
                            throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListVoiceAnnouncement()", "Failed to connect to server"));
                        }
                        System.Threading.Thread.Sleep(5000);
                        continue;
                    }
                    catch (Exception e)
                    {
                        _logger.Loging("ttsVaRetry: " + ttsVaRetry + "\n" + e.Message);
                        ttsVaRetry--;
                        if (ttsVaRetry <= 0)
                        {
                            throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListTtsVoiceAnnouncement()", "Failed to connect to server"));
                        }
                        System.Threading.Thread.Sleep(5000);
                        continue;
                    }
                    // Leaves the loop after the first attempt that did not throw.
                    break;
                }
            }
               
        }

        /// <summary>
        /// Same three-attempt pattern, run for every PAC type. Server faults propagate at once, and
        /// communication errors reopen the channel before the next try.
        /// </summary>
        private void CruncherGetCAPackagesPerReadJob(ref RMClient server, CruncherData crunchrData)
        {
            var caRetry = 3;
            while (caRetry > 0)
            {
                try
                {
                    var serverImp = RMServerImplementorFactory.Create(server, _appConfiguration.PACsType);
                    // 1st download
                    if (serverImp != null)
                        crunchrData.CACertificatePackages = serverImp.ListCACertificates();
                }
                catch (FaultException)
                {
                    throw;
                }
                catch (CommunicationException e)
                {
                    _logger.Loging("caRetry: " + caRetry + "\n" + e.Message);
                    CloseChannel(server);
                    // The replaced channel goes back through ref, so the DVRS listing and
                    // GetJPJob's finally block use this instance.
                    server = OpenChannel(CommonEntity.ChannelType.ServiceChannel);
                    caRetry--;
                    if (caRetry <= 0)
                    {
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListCACertificates()", "Failed to connect to server"));
                    }
                    System.Threading.Thread.Sleep(5000);
                    continue;
                }
                catch (Exception e)
                {
                    _logger.Loging("caRetry: " + caRetry + "\n" + e.Message);
                    caRetry--;
                    if (caRetry <= 0)
                    {
                        throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListCACertificates()", "Failed to connect to server"));
                    }
                    System.Threading.Thread.Sleep(5000);
                    continue;
                }
                break;
            }
        }
        /// <summary>
        /// Same retry pattern as the other listings, ASTRO only. It fills DVRSFilesPackages, which
        /// CruncherUploadDVRSFilesPackagesInTemplate later walks.
        /// </summary>
        private void CruncherGetDVRSPackagesPerReadJob(ref RMClient server, CruncherData crunchrData)
        {
            if (_appConfiguration.PACsType == DBConstants.PACType.ASTRO)
            {
                var retry = 3;
                while (retry > 0)
                {
                    try
                    {
                        var serverImp = RMServerImplementorFactory.Create(server, _appConfiguration.PACsType);
                        // 1st download
                        if (serverImp != null)
                            crunchrData.DVRSFilesPackages = serverImp.ListDVRSFiles();
                    }
                    catch (FaultException)
                    {
                        throw;
                    }
                    catch (CommunicationException e)
                    {
                        _logger.Loging("retry: " + retry + "\n" + e.Message);
                        CloseChannel(server);
                        server = OpenChannel(CommonEntity.ChannelType.ServiceChannel);
                        retry--;
                        if (retry <= 0)
                        {
                            throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListDVRSFiles()", "Failed to connect to server"));
                        }
                        System.Threading.Thread.Sleep(5000);
                        continue;
                    }
                    catch (Exception e)
                    {
                        _logger.Loging("retry: " + retry + "\n" + e.Message);
                        retry--;
                        if (retry <= 0)
                        {
                            throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, $"serverImp.ListDVRSFiles()", "Failed to connect to server"));
                        }
                        System.Threading.Thread.Sleep(5000);
                        continue;
                    }
                    break;
                }
            }
                
        }

        /// <summary>
        /// Resets and reloads the cruncher inputs for write-type jobs. Template-mode jobs get the
        /// last archive, the template archive and, for restores, the restore target PBA.
        /// Configuration-mode jobs that are not restores get the configuration, prov tables and
        /// ASTRO package content. Configuration-mode restores get only the restore target.
        /// </summary>
        private void GetWriteData(CruncherData JPJobData, JPJobSummary jobSummary, ref RMClient server)
        {
            JPJobData.pbaFile = null;
            // LastPbaFileUuid is a plain Guid here; it is wrapped in Guid? so the same IsValidUuid
            // extension applies.
            if (new Guid?(jobSummary.LastPbaFileUuid).IsValidUuid())
            {
                JPJobData.pbaFile = GetRMFileContent(ref server, jobSummary.LastPbaFileUuid.ToString());
            }

            // Runs for every write job but does nothing unless the template is an APXTemplate that
            // lists DVRS files.
            DownloadDVRSFileFromServer(JPJobData);

            if (jobSummary.IsTemplateModeJob)
            {    
                JPJobData.ctFile = null;
                if (jobSummary.LastArchiveFileUuid.IsValidUuid())
                {
                    JPJobData.ctFile = GetRMFileFromCache(ref server, jobSummary.JobUuid.ToString(), jobSummary.LastArchiveFileUuid.ToString());
                }

                JPJobData.arvFile = null;
                if (jobSummary.Template.FileUuid.IsValidUuid())
                {
                    JPJobData.arvFile = GetRMFileFromCache(ref server, jobSummary.JobUuid.ToString(), jobSummary.Template.FileUuid.ToString());
                }
                if (jobSummary.IsRestoreJob)
                {
                    // Needs Codeplug with a FileUuid. The target PBA is fetched by that uuid,
                    // separately from the last PBA loaded above.
                    JPJobData.RestoreTargetPbaFile = GetRMFileContent(ref server, JPJobData.Codeplug.FileUuid.ToString());
                }
            }
            else
            {
                if (!jobSummary.IsRestoreJob)
                {
                    if (jobSummary.Configuration != null)
                    {
                        // Only this call asks the cache to check the cache code. The cached bytes
                        // are unzipped and deserialized into a full Configuration that replaces
                        // the one in the summary.
                        var cacheData = GetRMFileFromCache(ref server, jobSummary.JobUuid.ToString(), jobSummary.Configuration.Uuid.ToString(), true);
                        jobSummary.Configuration = cacheData.DeserializeAndUnzip<CommonCPS.Server.EntityModel.Configuration>();
                    }
                    JPJobData.ctFile = null;
                    // Taken from the summary after the replacement above, so the cruncher gets the
                    // deserialized configuration.
                    JPJobData.Configuration = jobSummary.Configuration;
                    JPJobData.ProvTables = jobSummary.ProvTables;

                    // Each of these three acts only when the codeplug is an APXCodeplug with
                    // packages that carry a FileUuid.
                    DownloadVAContentForASTRO(JPJobData);
                    DownloadTTSVAContentForASTRO(JPJobData);
                    DownloadCACertificatesContentForASTRO(JPJobData);
                }
                else
                {
                    JPJobData.RestoreTargetPbaFile = GetRMFileContent(ref server, JPJobData.Codeplug.FileUuid.ToString());
                }
            }
        }

        /// <summary>
        /// Requests every codeplug VA package that has a FileUuid, waits on the handle until the
        /// download ends, and stores the bytes keyed by package. Null entries are dropped before
        /// the count check. For example, 3 requests that return [a, null, c] leave 2 arrays against
        /// 3 packages and throw.
        /// </summary>
        private void DownloadVAContentForASTRO(CruncherData JPJobData)
        {
            //Download VA Package Content for ASTRO APXCodeplug
            if (JPJobData.Codeplug is APXCodeplug)
            {
                var vaPackageList = ((APXCodeplug)JPJobData.Codeplug).ASTROVoiceAnnouncements.Where(x => x.FileUuid.HasValue).ToList();
                if (!vaPackageList.Any())
                {
                    return;
                }
                _logger.Loging("APXCodeplug download VA content start");
                var downloadItems = vaPackageList.Select(x => new KeyValuePair<string, DownlaodItemParam>(x.FileUuid.ToString(), new DownlaodItemParam() { Size = 0, NeedPersistent = false })).ToArray();
                var downloadResutlt = _packagesDepository.Apply(downloadItems);
                downloadResutlt.AsyncWaitHandle.WaitOne();
                // The CommonException taken from the state is rethrown as the same object, so its
                // error code reaches GetJPJob's catch.
                if (downloadResutlt.AsyncState is CommonException exception)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[DownloadVAContentForASTRO] Error State - [{0}]", downloadResutlt.AsyncState.ToString()), LogLevel.LOG_ERROR);
                    throw downloadResutlt.AsyncState as CommonException;
                }
                // If the state is neither an exception nor a List<byte[]>, the as yields null and
                // is treated as an empty list. The count check below then fails, because an empty
                // package list has already returned.
                var downloadContent = downloadResutlt.AsyncState as List<byte[]>;
                downloadContent = downloadContent?.Where(x => x != null)?.ToList() ?? new List<byte[]>();
                if (downloadContent.Count != vaPackageList.Count)
                {
                    throw new Exception("Download Cache File Failed.");
                }
                // Replaces any earlier dictionary. Add throws ArgumentException if two list
                // entries compare equal as keys.
                JPJobData.VAPackagesContent = new Dictionary<Package, byte[]>();
                // there is a failure if the PackageContent is not found
                for (int i = 0; i < vaPackageList.Count; i++)
                {
                    JPJobData.VAPackagesContent.Add(vaPackageList[i], downloadContent[i]);
                }
                _logger.Loging("APXCodeplug download VA content end");
            }
        }

        /// <summary>
        /// Unlike the codeplug downloads, this one takes every DVRS entry without filtering on
        /// FileUuid, and a count mismatch throws CommonException rather than Exception. GetJPJob
        /// reports both as the same system error code.
        /// </summary>
        private void DownloadDVRSFileFromServer(CruncherData JPJobData)
        {
            //Download DVRS File Content for ASTRO APXTemplate
            if (JPJobData.Template is APXTemplate)
            {
                var dvrsFilesList = ((APXTemplate)JPJobData.Template).ASTRODVRSFiles;
                if (dvrsFilesList == null || !dvrsFilesList.Any())
                {
                    return;
                }
                _logger.Loging("APXTemplate download DVRS files start");
                var downloadItems = dvrsFilesList.Select(x => new KeyValuePair<string, DownlaodItemParam>(x.FileUuid.ToString(), new DownlaodItemParam() { Size = 0, NeedPersistent = false })).ToArray();
                var downloadResutlt = _packagesDepository.Apply(downloadItems);
                downloadResutlt.AsyncWaitHandle.WaitOne();
                if (downloadResutlt.AsyncState is CommonException exception)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[DownloadDVRSFileFromServer] Error State - [{0}]", downloadResutlt.AsyncState.ToString()), LogLevel.LOG_ERROR);
                    throw downloadResutlt.AsyncState as CommonException;
                }
                var downloadContent = downloadResutlt.AsyncState as List<byte[]>;
                downloadContent = downloadContent?.Where(x => x != null)?.ToList() ?? new List<byte[]>();
                // Pairing by index below depends on this check: each surviving array is matched to
                // the entry at the same position.
                if (downloadContent.Count != dvrsFilesList.Count)
                {
                    throw new CommonException("Download Cache File Failed.");
                }
                JPJobData.DVRSFilesContent = new Dictionary<Package, byte[]>();
                // there is a failure if the PackageContent is not found
                for (int i = 0; i < dvrsFilesList.Count; i++)
                {
                    JPJobData.DVRSFilesContent.Add(dvrsFilesList[i], downloadContent[i]);
                }
                _logger.Loging("APXTemplate download DVRS files content end");
            }
        }

        /// <summary>
        /// Same flow as the VA download, for the codeplug's TTS VA packages that have a FileUuid.
        /// The result goes into TTSVAPackagesContent.
        /// </summary>
        private void DownloadTTSVAContentForASTRO(CruncherData JPJobData)
        {
            //Download TTS VA Package Content for ASTRO APXCodeplug
            if (JPJobData.Codeplug is APXCodeplug)
            {
                var ttsVaPackageList = ((APXCodeplug)JPJobData.Codeplug).ASTROTTSVoiceAnnouncements.Where(x => x.FileUuid.HasValue).ToList();
                if (!ttsVaPackageList.Any())
                {
                    return;
                }
                _logger.Loging("APXCodeplug download VA content start");
                var downloadItems = ttsVaPackageList.Select(x => new KeyValuePair<string, DownlaodItemParam>(x.FileUuid.ToString(), new DownlaodItemParam() { Size = 0, NeedPersistent = false })).ToArray();
                var downloadResutlt = _packagesDepository.Apply(downloadItems);
                downloadResutlt.AsyncWaitHandle.WaitOne();
                if (downloadResutlt.AsyncState is CommonException exception)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[DownloadTTSVAContentForASTRO] Error State - [{0}]", downloadResutlt.AsyncState.ToString()), LogLevel.LOG_ERROR);
                    throw downloadResutlt.AsyncState as CommonException;
                }
                var downloadContent = downloadResutlt.AsyncState as List<byte[]>;
                downloadContent = downloadContent?.Where(x => x != null)?.ToList() ?? new List<byte[]>();
                // A missing or null entry for any requested package makes the counts differ, so
                // the whole download fails rather than leaving some packages without content.
                if (downloadContent.Count != ttsVaPackageList.Count)
                {
                    throw new Exception("Download Cache File Failed.");
                }
                JPJobData.TTSVAPackagesContent = new Dictionary<Package, byte[]>();
                // there is a failure if the PackageContent is not found
                for (int i = 0; i < ttsVaPackageList.Count; i++)
                {
                    JPJobData.TTSVAPackagesContent.Add(ttsVaPackageList[i], downloadContent[i]);
                }
                _logger.Loging("APXCodeplug download VA content end");
            }
        }
        /// <summary>
        /// Same flow as the VA download, for codeplug CA certificate packages that have a FileUuid.
        /// The result goes into CACertificatesPackagesContent.
        /// </summary>
        private void DownloadCACertificatesContentForASTRO(CruncherData JPJobData)
        {
            //Download CACert Package Content for ASTRO APXCodeplug
            if (JPJobData.Codeplug is APXCodeplug)
            {
                var caPackageList = ((APXCodeplug)JPJobData.Codeplug).ASTROCACertificates.Where(x => x.FileUuid.HasValue).ToList();
                if (!caPackageList.Any())
                {
                    return;
                }
                _logger.Loging("APXCodeplug download CACerts content start");
                var downloadItems = caPackageList.Select(x => new KeyValuePair<string, DownlaodItemParam>(x.FileUuid.ToString(), new DownlaodItemParam() { Size = 0, NeedPersistent = false })).ToArray();
                var downloadResutlt = _packagesDepository.Apply(downloadItems);
                downloadResutlt.AsyncWaitHandle.WaitOne();
                if (downloadResutlt.AsyncState is CommonException exception)
                {
                    _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[DownloadCACertificatesContentForASTRO] Error State - [{0}]", downloadResutlt.AsyncState.ToString()), LogLevel.LOG_ERROR);
                    throw downloadResutlt.AsyncState as CommonException;
                }
                var downloadContent = downloadResutlt.AsyncState as List<byte[]>;
                downloadContent = downloadContent?.Where(x => x != null)?.ToList() ?? new List<byte[]>();
                if (downloadContent.Count != caPackageList.Count)
                {
                    throw new Exception("Download Cache File Failed.");
                }
                JPJobData.CACertificatesPackagesContent = new Dictionary<Package, byte[]>();
                // there is a failure if the PackageContent is not found
                for (int i = 0; i < caPackageList.Count; i++)
                {
                    JPJobData.CACertificatesPackagesContent.Add(caPackageList[i], downloadContent[i]);
                }
                _logger.Loging("APXCodeplug download CACert content end");
            }
        }

        /// <summary>
        /// Reads the file's metadata from the server first to get its CacheCode; that call may
        /// reopen server through ref. It then fetches the content through the job-scoped depository
        /// overload and returns the first array of the result.
        /// </summary>
        private byte[] GetRMFileFromCache(ref RMClient server, string jobUuid, string fileUuid, bool needCacheCode = false)
        {
            var file = GetRMFile(ref server, fileUuid);

            // CacheCode is always passed, but NeedCacheCode is true only when the caller asks,
            // which here is only the configuration download.
            var downloadItems = new[] { new KeyValuePair<string, DownlaodItemParam>(fileUuid, new DownlaodItemParam() { Size = 0, NeedPersistent = false, NeedCacheCode = needCacheCode, CacheCode = file.CacheCode }) };

            var downloadResutlt = _packagesDepository.Apply(jobUuid, downloadItems);
            downloadResutlt.AsyncWaitHandle.WaitOne();
            if (downloadResutlt.AsyncState is CommonException exception)
            {
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "[GetRMFileFromCache] Error State - [{0}]", downloadResutlt.AsyncState.ToString()), LogLevel.LOG_ERROR);
                throw (CommonException)downloadResutlt.AsyncState;
            }
            // A direct cast: a state of any other type throws InvalidCastException, and a null
            // state falls through to the empty check.
            var fileContent = (List<byte[]>)downloadResutlt.AsyncState;
            if (fileContent == null || fileContent.Count < 1)
            {
                throw new Exception("Download Cache File Failed.");
            }
            return fileContent[0];
        }

        /// <summary>
        /// Configuration-mode reads upload the downloaded content bytes and record the new uuids in
        /// the codeplug. Template-mode reads upload files from local paths into the template and
        /// then apply LP info to the codeplug.
        /// </summary>
        private void CruncherProcessPackagesPerReadJob(CruncherData cruncherData, RMClient server, JPJobData jpJobData)
        {
            // ASTRO 读的数据
            if (jpJobData.IsConfigurationModeJob)
            {
                CruncherUploadVAPackagesInConfiguration(cruncherData, server, jpJobData.JobUuid);
                CruncherUploadTTSVAPackagesInConfiguration(cruncherData, server, jpJobData.JobUuid);
                CruncherUploadCACertPackagesInConfiguration(cruncherData, server, jpJobData.JobUuid);
            }
            // ASTRO/IMPRES 读的数据
            else
            {
                CruncherUploadVAPackagesInTemplate(cruncherData, server, jpJobData.JobUuid);
                CruncherUploadCACertPackagesInTemplate(cruncherData, server, jpJobData.JobUuid);
                CruncherUploadDVRSFilesPackagesInTemplate(cruncherData, server, jpJobData.JobUuid);
                CruncherUploadLPInfo(cruncherData, server);
            }
        }

        /// <summary>
        /// Does nothing if the factory returns no implementor for the given template and codeplug.
        /// </summary>
        private void CruncherUploadLPInfo(CruncherData cruncherData, RMClient server)
        {
            IRMServerImplementor serverImp = RMServerImplementorFactory.Create(server, isConfigurationModeJob: false,
            cruncherData.Template, cruncherData.Codeplug, null);
            serverImp?.ApplyLpInfoFromTemplateToCodeplug(cruncherData);
        }

        /// <summary>
        /// Applies only to APXCodeplug. Each content entry is stored as a RADIO file, and for ASTRO
        /// VA keys the codeplug package with the same name gets the new uuid. For example, content
        /// for package X is stored, returns U, and X.FileUuid becomes U, which the populate request
        /// then carries.
        /// </summary>
        private void CruncherUploadVAPackagesInConfiguration(CruncherData cruncher, RMClient server, Guid jobUuid)
        {
            if (cruncher.VAPackagesContent == null || cruncher.VAPackagesContent.Count == 0)
            {
                return;
            }
            Dictionary<string, Package> dicVAPackageInCodeplug;
            if (cruncher.Codeplug is APXCodeplug)
            {
                // ToDictionary throws if two codeplug packages share a name, and the lookup below
                // throws KeyNotFoundException if a content key's name is not in the codeplug.
                dicVAPackageInCodeplug = ((APXCodeplug)cruncher.Codeplug).ASTROVoiceAnnouncements.ToDictionary(x => x.PackageName, x => (Package)x);
            }
            else
            {
                return;
            }

            foreach (var kvp in cruncher.VAPackagesContent)
            {
                // Upload happens before the key type is checked, so an entry whose key is not an
                // ASTROVoiceAnnouncement is still stored but its uuid is not recorded.
                var fileUuid = AddRMFile(server, jobUuid, DBConstants.FileType.RADIO, kvp.Value);

                var key = string.Empty;
                // parse Key for staticVA and dynamicVA
                if (kvp.Key is ASTROVoiceAnnouncement)
                {
                    key = ((ASTROVoiceAnnouncement)kvp.Key).PackageName;
                    dicVAPackageInCodeplug[key].FileUuid = fileUuid;
                }
            }
        }
        /// <summary>
        /// Same flow as the VA configuration upload, over TTSVAPackagesContent and the codeplug's
        /// TTS VA list. Duplicate names or unknown keys throw the same way.
        /// </summary>
        private void CruncherUploadTTSVAPackagesInConfiguration(CruncherData cruncher, RMClient server, Guid jobUuid)
        {
            if (cruncher.TTSVAPackagesContent == null || cruncher.TTSVAPackagesContent.Count == 0)
            {
                return;
            }
            Dictionary<string, Package> dicTTSVAPackageInCodeplug;
            if (cruncher.Codeplug is APXCodeplug)
            {
                dicTTSVAPackageInCodeplug = ((APXCodeplug)cruncher.Codeplug).ASTROTTSVoiceAnnouncements.ToDictionary(x => x.PackageName, x => (Package)x);
            }
            else
            {
                return;
            }

            foreach (var kvp in cruncher.TTSVAPackagesContent)
            {
                var fileUuid = AddRMFile(server, jobUuid, DBConstants.FileType.RADIO, kvp.Value);

                var key = string.Empty;
                // parse Key for staticVA and dynamicVA
                if (kvp.Key is ASTROTTSVoiceAnnouncement)
                {
                    key = ((ASTROTTSVoiceAnnouncement)kvp.Key).PackageName;
                    dicTTSVAPackageInCodeplug[key].FileUuid = fileUuid;
                }
            }
        }
        /// <summary>
        /// Walks the VA packages listed by the server. A package whose template copy is missing or
        /// has no file content is uploaded from its local path, with FileUuid set and RMFile
        /// cleared. When the template had no copy, the listed package itself is applied. Every
        /// package ends in ApplyVoiceAnnouncementInTemplate.
        /// </summary>
        private void CruncherUploadVAPackagesInTemplate(CruncherData cruncher, RMClient server, Guid jobGuid)
        {
            if (cruncher.VAPackages == null || cruncher.VAPackages.Length == 0)
            {
                return;
            }
            var serverImp = RMServerImplementorFactory.Create(server, isConfigurationModeJob: false,
            cruncher.Template, cruncher.Codeplug, null);
            // Must run before the lookups below, which read the template state it prepares.
            serverImp.InitVoiceAnnouncementInTemplate();

            foreach (var package in cruncher.VAPackages)
            {
                var pkgFromTemplate = serverImp.GetVoiceAnnouncement(package);
                if (pkgFromTemplate?.RMFile == null || pkgFromTemplate.RMFile.Length == 0)
                {
                    try
                    {
                        // With no local path, no upload happens and the package is applied with
                        // its fields unchanged.
                        var file = string.IsNullOrEmpty(package.RMFile?.Url) ? null : AddFileToServer(server, jobGuid, package.RMFile.Url);
                        if (pkgFromTemplate == null)
                        {
                            if (file != null)
                            {
                                package.FileUuid = file.Uuid;
                                package.RMFile = null;
                            }
                            pkgFromTemplate = package;
                        }
                        else
                        {
                            if (file != null)
                            {
                                pkgFromTemplate.FileUuid = file.Uuid;
                                pkgFromTemplate.RMFile = null;
                            }
                        }
                    }
                    catch (FaultException<CommonExceptionData> e)
                    {
                        // A file that already exists on the server is not an error here: the
                        // template copy is read again and applied. Any other server fault ends the
                        // read finish.
                        if ((CommonErrorCode)e.Detail.ErrorCode == CommonErrorCode.JP_SERVER_FILE_EXIST)
                        {
                            pkgFromTemplate = serverImp.GetVoiceAnnouncement(package);
                        }
                        else
                        {
                            throw;
                        }
                    }

                }
                serverImp.ApplyVoiceAnnouncementInTemplate(pkgFromTemplate);
            }
        }

        /// <summary>
        /// Same flow as the template VA upload, for the listed CA certificate packages and their
        /// template copies.
        /// </summary>
        private void CruncherUploadCACertPackagesInTemplate(CruncherData cruncher, RMClient server, Guid jobGuid)
        {
            if (cruncher.CACertificatePackages == null || cruncher.CACertificatePackages.Length == 0)
            {
                return;
            }
            var serverImp = RMServerImplementorFactory.Create(server, isConfigurationModeJob: false,
            cruncher.Template, cruncher.Codeplug, null);
            serverImp.InitCACertificatesInTemplate();

            foreach (var package in cruncher.CACertificatePackages)
            {
                var pkgFromTemplate = serverImp.GetCACertificates(package);
                if (pkgFromTemplate?.RMFile == null || pkgFromTemplate.RMFile.Length == 0)
                {
                    try
                    {
                        var file = string.IsNullOrEmpty(package.RMFile?.Url) ? null : AddFileToServer(server, jobGuid, package.RMFile.Url);
                        if (pkgFromTemplate == null)
                        {
                            if (file != null)
                            {
                                package.FileUuid = file.Uuid;
                                package.RMFile = null;
                            }
                            pkgFromTemplate = package;
                        }
                        else
                        {
                            if (file != null)
                            {
                                pkgFromTemplate.FileUuid = file.Uuid;
                                pkgFromTemplate.RMFile = null;
                            }
                        }
                    }
                    catch (FaultException<CommonExceptionData> e)
                    {
                        if ((CommonErrorCode)e.Detail.ErrorCode == CommonErrorCode.JP_SERVER_FILE_EXIST)
                        {
                            pkgFromTemplate = serverImp.GetCACertificates(package);
                        }
                        else
                        {
                            throw;
                        }
                    }

                }
                serverImp.ApplyCACertificatesInTemplate(pkgFromTemplate);
            }
        }

        /// <summary>
        /// Same flow as the template VA upload, for the DVRS packages listed for ASTRO. The uploads
        /// record DVRS file uuids in the template before the populate request is built.
        /// </summary>
        private void CruncherUploadDVRSFilesPackagesInTemplate(CruncherData cruncher, RMClient server, Guid jobGuid)
        {
            if (cruncher.DVRSFilesPackages == null || cruncher.DVRSFilesPackages.Length == 0)
            {
                return;
            }
            var serverImp = RMServerImplementorFactory.Create(server, isConfigurationModeJob: false,
            cruncher.Template, cruncher.Codeplug, null);
            serverImp.InitDVRSFilesInTemplate();

            foreach (var package in cruncher.DVRSFilesPackages)
            {
                var pkgFromTemplate = serverImp.GetDVRSFiles(package);
                if (pkgFromTemplate?.RMFile == null || pkgFromTemplate.RMFile.Length == 0)
                {
                    try
                    {
                        var file = string.IsNullOrEmpty(package.RMFile?.Url) ? null : AddFileToServer(server, jobGuid, package.RMFile.Url);
                        if (pkgFromTemplate == null)
                        {
                            if (file != null)
                            {
                                package.FileUuid = file.Uuid;
                                package.RMFile = null;
                            }
                            pkgFromTemplate = package;
                        }
                        else
                        {
                            if (file != null)
                            {
                                pkgFromTemplate.FileUuid = file.Uuid;
                                pkgFromTemplate.RMFile = null;
                            }
                        }
                    }
                    catch (FaultException<CommonExceptionData> e)
                    {
                        if ((CommonErrorCode)e.Detail.ErrorCode == CommonErrorCode.JP_SERVER_FILE_EXIST)
                        {
                            pkgFromTemplate = serverImp.GetDVRSFiles(package);
                        }
                        else
                        {
                            throw;
                        }
                    }

                }
                serverImp.ApplyDVRSFilesInTemplate(pkgFromTemplate);
            }
        }

        /// <summary>
        /// Same flow as the VA configuration upload, over CACertificatesPackagesContent and the
        /// codeplug's CA certificate list. Every entry is stored as a RADIO file.
        /// </summary>
        private void CruncherUploadCACertPackagesInConfiguration(CruncherData cruncher, RMClient server, Guid jobUuid)
        {
            if (cruncher.CACertificatesPackagesContent == null || cruncher.CACertificatesPackagesContent.Count == 0)
            {
                return;
            }
            Dictionary<string, Package> dicVAPackageInCodeplug;
            if (cruncher.Codeplug is APXCodeplug)
            {
                dicVAPackageInCodeplug = ((APXCodeplug)cruncher.Codeplug).ASTROCACertificates.ToDictionary(x => x.PackageName, x => (Package)x);
            }
            else
            {
                return;
            }

            foreach (var kvp in cruncher.CACertificatesPackagesContent)
            {
                var fileUuid = AddRMFile(server, jobUuid, DBConstants.FileType.RADIO, kvp.Value);

                var key = string.Empty;
                if (kvp.Key is ASTROCACertificates)
                {
                    key = ((ASTROCACertificates)kvp.Key).PackageName;
                    dicVAPackageInCodeplug[key].FileUuid = fileUuid;
                }
            }
        }

        /// <summary>
        /// Uploads a local file in chunks under one new uuid and returns the RMFile from the last
        /// chunk call. For example, a 700,000-byte file sends 307,200 bytes at offset 0, 307,200 at
        /// 307,200, and 85,600 at 614,400. An empty file sends nothing, returns null, and is still
        /// deleted.
        /// </summary>
        private RMFile AddFileToServer(RMClient server, Guid jobGuid, string filePath)
        {
            
            if (!File.Exists(filePath))
            {
                // Only the file name is logged, and the thrown FileNotFoundException carries no
                // path.
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Package file [{0}] does not exist", Path.GetFileName(filePath)), LogLevel.LOG_ERROR);
                throw new FileNotFoundException();
            }
            RMFile file = null;
            try
            {
                using (var fInput = File.OpenRead(filePath))
                {
                    byte[] buff = new byte[307200];  //300K
                    // The SHA-256 hash covers the whole stream, so the position is reset to 0
                    // before the chunked read. Each call receives the same hash and the total
                    // length.
                    var hash = RMServerUtility.GetSha256HashCode(fInput);
                    var fileUuid = Guid.NewGuid().ToString();
                    fInput.Position = 0;
                    int bytesRead;
                    int offset = 0;
                    while ((bytesRead = fInput.Read(buff, 0, buff.Length)) > 0)
                    {
                        try
                        {
                            // Every chunk is stored as a PBA file, whichever package type is being
                            // uploaded. bytesRead tells the server how much of the reused buffer
                            // is valid.
                            file = server.Methods.AddFileEnhancement(jobGuid, DBConstants.FileType.PBA, new Guid(fileUuid), offset, buff, bytesRead, fInput.Length, hash);
                        }
                        catch (FaultException<CommonExceptionData>)
                        {
                            // Server faults pass through unchanged so callers can test their error
                            // code, for example JP_SERVER_FILE_EXIST. Other errors are wrapped as
                            // adaptor exceptions.
                            throw;
                        }
                        catch (Exception e)
                        {
                            throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.SDL_HOST_WCF_IN, "AddFileEnhancement", e.ToString()));
                        }
                        offset += bytesRead;
                    }
                }
                // The source file is deleted only after all chunks succeed. If any step throws,
                // the file stays on disk.
                TryDeleteTempFile(filePath);
            }
            catch (Exception)
            {
                _logger.Loging("throw");
                throw;
            }
            return file;
        }

        /// <summary>
        /// Deletion failures are ignored, and the log line is written only after a delete that
        /// succeeds.
        /// </summary>
        private void TryDeleteTempFile(string filePath)
        {
            try
            {
                System.IO.File.Delete(filePath);
                _logger.Loging(string.Format(CultureInfo.InvariantCulture, "Delete Package Temp file [{0}]", Path.GetFileName(filePath)));
            }
            catch
            {
            }
        }

        #endregion

    }
}
