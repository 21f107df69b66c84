/*
 * Links cruncher work items to the job server through IJPServerAccessor. QueryJob pulls the next
 * job, initialises the work object, and writes the job data to a .cruncher file whose path is
 * later passed to the CPS run. FinishJob reads that file back and reports its contents to the
 * server. When SequenceFirst is Backup, copies tagged .jobnew and .jobdone are written at the
 * backup path, and failures while writing them are ignored.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Linq;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CruncherModel;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.RMServer;

namespace Pritatro.Common.CruncherCore.Service
{
    public class JPJobService : IJobService
    {
        #region Properties

        private readonly AppConfiguration _appConfiguration;

        private IJPServerAccessor ServerAccessor { get; }

        private readonly ICommonLog _logger;
        #endregion

        #region Constructor

        public JPJobService(IJPServerAccessor serverAccessor, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            ServerAccessor = serverAccessor;
            _logger = logger;
        }
        #endregion

        #region IJobService

        /// <summary>
        /// get job information data from server
        /// </summary>
        /// <returns>whether a job was found</returns>
        public JobQueryResult QueryJob(IWorkObject workObject)
        {
            var cruncherWorkObject = workObject as CruncherWorkObject;

            var jobDataInfor = ServerAccessor.GetJPJob();
            if (!jobDataInfor.HasJob)
            {
                // With no job, the work object is left untouched.
                return JobQueryResult.HasNoJob;
            }

            // Set first: the backup name below needs the job type, and a failure while writing the
            // job file must still be reported against the job.
            cruncherWorkObject.Init(jobDataInfor, ExecutorJobType.Cruncher);

            // A job the server returned with an error is reported as HasJob but marked failed with
            // that code, and no file is written.
            if (jobDataInfor.ErrorCode != CommonErrorCode.Success)
            {
                cruncherWorkObject.IsSucceed = false;
                cruncherWorkObject.ErrorCode = jobDataInfor.ErrorCode;
                return JobQueryResult.HasJob;
            }

            /* Serialize job data to file */
            var jobName = jobDataInfor.JobName == null
                ? string.Empty
                : DPExecutorUtility.RemoveInvalidCharsForFileName(jobDataInfor.JobName);
            // The file name is the cleaned job name, an underscore, the radio serial number, then
            // the work ID without hyphens. For example, job Job1, serial 123 and work ID ab-cd
            // give Job1_123abcd.cruncher in CruncherFolder. A null job name makes the name start
            // with the underscore.
            var filePath = System.IO.Path.Combine(EnvironmentHelper.CruncherFolder, jobName + "_" +
                           jobDataInfor.JPData.Radio.SerialNumber +
                           cruncherWorkObject.WorkID.WorkID.Replace(@"-", string.Empty) + ".cruncher");
            SerializationHelper.DataContract_SerializeToFile(jobDataInfor.JPData, filePath);

            // The match ignores case, so backup and BACKUP also enable the copy. The empty catch
            // keeps a failed backup from failing the job.
            if (string.Compare(_appConfiguration.SequenceFirst, "Backup", StringComparison.OrdinalIgnoreCase) == 0)
            {
                try
                {
                    SerializationHelper.DataContract_SerializeToFile(jobDataInfor.JPData,
                        DPExecutorUtility.GetBackupFilePath(EnvironmentHelper.CruncherFolder, filePath, cruncherWorkObject.JobType) +
                        ".jobnew");
                }
                catch
                {
                }
            }

            // FilePath and the download result are set only on this success path.
            // JPBLService.Invoke waits on PackagesDownloadAsyncResult before it starts CPS.
            cruncherWorkObject.IsGenerateTemplate = jobDataInfor.IsGenerateDocument;
            cruncherWorkObject.FilePath = filePath;
            cruncherWorkObject.PackagesDownloadAsyncResult = jobDataInfor.DownloadResult;

            return JobQueryResult.HasJob;
        }

        public void FinishJob(IWorkObject workObject)
        {
            var cruncherWorkObject = workObject as CruncherWorkObject;
            // GetJpJobData supplies the object sent to the server; its JPData is replaced below by
            // what is read from the file.
            var jpJobData = cruncherWorkObject.GetJpJobData();
            try
            {
                // Product family is read first because the assignment below discards the old
                // JPData. With null radio data it stays null and the APX step is skipped.
                var radioProductFamily = jpJobData.JPData?.Radio?.ProductFamily;
                jpJobData.JPData =  SerializationHelper.DataContract_DeserializeFromFile<CruncherData>(cruncherWorkObject.FilePath);
                // For APX jobs, both the configuration and the radio of the file data are set back
                // to APX, but only when both exist.
                if (radioProductFamily == (int)ProductFamily.APX)
                {
                    if (jpJobData.JPData?.Configuration != null)
                    {
                        if (jpJobData.JPData?.Radio != null)
                        {
                            jpJobData.JPData.Configuration.ProductFamily = ProductFamily.APX;
                            jpJobData.JPData.Radio.ProductFamily = (int)ProductFamily.APX;
                        }
                    }
                }
                if (string.Compare(_appConfiguration.SequenceFirst, "Backup", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    try
                    {
                        SerializationHelper.DataContract_SerializeToFile(jpJobData.JPData,
                            DPExecutorUtility.GetBackupFilePath(EnvironmentHelper.CruncherFolder, cruncherWorkObject.FilePath, cruncherWorkObject.JobType) +
                            ".jobdone");
                    }
                    catch
                    {
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any failure while reading the file or in the APX step lands here. The server
                // still gets a reply, with CruncherReadDataCorrupt in place of data.
                _logger.Loging("Deserialize Cruncher Data Failed on " + cruncherWorkObject.FilePath, LogLevel.Error);
                _logger.Loging(ex);
                jpJobData.JPData = new CruncherData() { ErrorCode = (int)CommonErrorCode.CruncherReadDataCorrupt };
            }

            // Reached on both the success and the failure path, so the server is told the job
            // finished either way.
            ServerAccessor.FinishJPJob(jpJobData);
        }

        /// <summary>
        /// JobUuid must be a GUID string, or the Guid constructor throws FormatException. The
        /// accessor must also implement IExecutorJobService for the cast to succeed.
        /// </summary>
        public void UploadErrorCode(IWorkObject workItem, CommonErrorCode errorCode)
        {
            ((IExecutorJobService)ServerAccessor).JobFailed(new Guid(workItem.JobUuid), errorCode);
        }

        public void HandleRunningJpJobsOnServiceTermination()
        {
            ServerAccessor.HandleRunningJpJobsOnServiceTermination();
        }

        #endregion
    }
}
