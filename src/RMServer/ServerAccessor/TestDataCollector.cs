/*
 * Saves copies of job data, events and file contents for testing, but only while a flag file
 * exists on the machine; without it, every collect method returns at once. Files go to a
 * per-machine folder under a dated network share root, falling back to the application data folder
 * when that fails. Files saved earlier in a job's life, named by job uuid or by job type and
 * serial number plus a fixed suffix, are later read, combined into one package and deleted by the
 * two finish methods. Most methods swallow their errors or write the message to a .txt file beside
 * the target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Pritatro.Common.CruncherModel;
using Pritatro.Common.RMServer;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;

namespace RMServer.ServerAccessor
{
    public class TestDataCollector
    {
        /// <summary>
        /// Checked only by Collect_ClientEventInfo, and only after the flag file check.
        /// </summary>
        private static bool Collect_Event = true;

        /// <summary>
        /// Its presence turns all collecting on; the file's contents are never read.
        /// </summary>
        private static string CollectFlagFile = @"c:\Let_me_help_you_collect_JPDP_TestData";

        /// <summary>
        /// Suffixes are built from type names, so the finish methods match exactly the names the
        /// collect methods wrote; JobCreateEvent_Ext, for example, is .JobCreated followed by
        /// .ClientEventInfo.
        /// </summary>
        public static string ClientEventInfo_Ext = "." + typeof(ClientEventInfo).Name;
        public static string JobStatusUpdateResult_Ext = "." + typeof(JobStatusUpdateResult).Name;
        public static string JobCreateEvent_Ext = @".JobCreated" + ClientEventInfo_Ext;
        public static string JobRunningEvent_Ext = @".JobRunning" + ClientEventInfo_Ext;

        public static string Executing_Ext = @".Executing";
        public static string RollbackJob_Ext = @".RollbackJob";


        /// <summary>
        /// The .PendingDP name is never read by CollectDpJobFinishData, so this copy stays on its
        /// own.
        /// </summary>
        public static void CollectPendingDPJobData(JobSummary jobSummary)
        {
            if (!File.Exists(CollectFlagFile))
                return;
            String collectFolder = GetOutPutFolder();
            String filePath = Path.Combine(collectFolder, jobSummary.JobUuid.ToString() + ".PendingDP" + TestConstants.JobSummary_Ext);
            try
            {
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                SerializationHelper.DataContract_Serialize(filePath, jobSummary);
            }
            catch (Exception ex)
            {
                // The error note is only written when the folder exists, so a failure to create
                // the folder leaves no trace.
                if (Directory.Exists(collectFolder))
                {
                    File.WriteAllText(filePath + ".txt", ex.Message);
                }
            }
        }

        public static void CollectDPJobData(JobSummary jobSummary, int count = 0)
        {
            if (!File.Exists(CollectFlagFile))
                return;
            String collectFolder = GetOutPutFolder();
            string filePath = "";
            // A count of 0 gives the plain uuid name, which is the only one CollectDpJobFinishData
            // picks up; a count of 3 gives uuid_3 with the same suffix.
            if (count == 0)
                filePath = Path.Combine(collectFolder, jobSummary.JobUuid.ToString() + TestConstants.JobSummary_Ext);
            else
                filePath = Path.Combine(collectFolder, jobSummary.JobUuid.ToString() + @"_" + count.ToString() + TestConstants.JobSummary_Ext);
            try
            {
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                SerializationHelper.DataContract_Serialize(filePath, jobSummary);
            }
            catch (Exception ex)
            {
                if (Directory.Exists(collectFolder))
                {
                    File.WriteAllText(filePath + ".txt", ex.Message);
                }
            }
        }

        /// <summary>
        /// Unlike the other collect methods, this one writes its error note without checking that
        /// the folder exists.
        /// </summary>
        public static void CollectRMFileData(string fileUUID, byte[] fileContent)
        {
            if (!File.Exists(CollectFlagFile))
                return;
            String collectFolder = GetOutPutFolder();
            String filePath = Path.Combine(collectFolder, fileUUID + ".RMFile");
            try
            {
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                File.WriteAllBytes(filePath, fileContent);
            }
            catch (Exception ex)
            {
                File.WriteAllText(filePath + ".txt", ex.Message);
            }
        }

        /// <summary>
        /// Saved with the .LastPBA suffix; CollectDpJobFinishData later reads it for RP1 and USB
        /// upgrade jobs.
        /// </summary>
        public static void CollectLastPBAData(string pbaFileUuid, byte[] pba)
        {
            if (!File.Exists(CollectFlagFile))
                return;
            String collectFolder = GetOutPutFolder();
            String filePath = Path.Combine(collectFolder, pbaFileUuid + ".LastPBA");
            try
            {
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                File.WriteAllBytes(filePath, pba);
            }
            catch (Exception ex)
            {
                if (Directory.Exists(collectFolder))
                {
                    File.WriteAllText(filePath + ".txt", ex.Message);
                }
            }
        }

        /// <summary>
        /// Gathers what earlier calls saved for one DP job: the summary, the executing status, and
        /// the job created and running events. Each file found is loaded and then deleted. A
        /// package is written only when the summary was found, so without it the other files are
        /// still deleted and nothing is saved. Any exception is swallowed.
        /// </summary>
        public static void CollectDpJobFinishData(UpdateDPJobData dpJobData)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                DpTestDataPackage dataPackage = new DpTestDataPackage();
                string collectFolder = GetOutPutFolder();

                dataPackage.UpdateDPJobData = dpJobData;

                string jobSummaryPath = Path.Combine(collectFolder, dpJobData.JobUuid + TestConstants.JobSummary_Ext);
                if (File.Exists(jobSummaryPath))
                {
                    dataPackage.JobSummary = SerializationHelper.DataContract_DeSerialize<JobSummary>(jobSummaryPath);
                    File.Delete(jobSummaryPath);
                }
                string jobExecutingStatusPath = Path.Combine(collectFolder, dpJobData.JobUuid + Executing_Ext + JobStatusUpdateResult_Ext);
                if (File.Exists(jobExecutingStatusPath))
                {
                    dataPackage.JobStatusUpdateResult = SerializationHelper.DataContract_DeSerialize<JobStatusUpdateResult>(jobExecutingStatusPath);
                    File.Delete(jobExecutingStatusPath);
                }
                // These names match what Collect_ClientEventInfo writes when its key is the job
                // uuid and the event type's name is JobCreated or JobRunning.
                string JobCreateEventPath = Path.Combine(collectFolder, dpJobData.JobUuid + JobCreateEvent_Ext);
                if (File.Exists(JobCreateEventPath))
                {
                    dataPackage.JobCreatedEventInfo = SerializationHelper.DataContract_DeSerialize<ClientEventInfo>(JobCreateEventPath);
                    File.Delete(JobCreateEventPath);
                }
                string JobRunningEventPath = Path.Combine(collectFolder, dpJobData.JobUuid + JobRunningEvent_Ext);
                if (File.Exists(JobRunningEventPath))
                {
                    dataPackage.JobRunningEventInfo = SerializationHelper.DataContract_DeSerialize<ClientEventInfo>(JobRunningEventPath);
                    File.Delete(JobRunningEventPath);
                }
                if (dataPackage.JobSummary != null)
                {
                    string pbaPath = Path.Combine(collectFolder, dataPackage.JobSummary.PbaFileUuid + ".LastPba");
                    JobType jobType = DPExecutorUtility.IdentifyJobType(dataPackage.JobSummary.Tasks);
                    // A side file named by job uuid records the serial number and the job type,
                    // separated by a tab.
                    File.WriteAllText(Path.Combine(collectFolder, dataPackage.JobSummary.JobUuid.ToString() + ".txt"), string.Format(CultureInfo.InvariantCulture, "{0}\t{1}", dataPackage.JobSummary.SerialNumber, jobType));
                    // Download-plus-upgrade jobs take their PBA data from dpJobData. RP1 and USB
                    // upgrade jobs take the file saved by CollectLastPBAData under the summary's
                    // PbaFileUuid, which is then deleted. Other job types get none.
                    if (jobType == JobType.DownloadPlusUpgrade)
                    {
                        dataPackage.XPbaData = dpJobData.XpbaData;
                    }
                    else if (jobType == JobType.RP1JobType || jobType == JobType.USBUpgradeJobType)
                    {
                        if (File.Exists(pbaPath))
                        {
                            dataPackage.XPbaData = File.ReadAllBytes(pbaPath);
                            File.Delete(pbaPath);
                        }
                    }


                    SerializationHelper.DataContract_Serialize(Path.Combine(collectFolder, dpJobData.JobUuid + ".DpTestDataPackage"), dataPackage);
                }
            }
            catch (Exception)
            { }
        }

        public static void CollectJobExecutingStatusData(JobStatusUpdateResult updateResult)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                string collectFolder = GetOutPutFolder();
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                // This .Executing name is the one CollectDpJobFinishData later folds into the
                // package.
                SerializationHelper.DataContract_Serialize(Path.Combine(collectFolder, updateResult.JobUuid.ToString() + Executing_Ext + JobStatusUpdateResult_Ext), updateResult);
            }
            catch (Exception)
            { }
        }

        public static void CollectJobRollbackStatusData(JobStatusUpdateResult result)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                string collectFolder = GetOutPutFolder();
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                // The .RollbackJob copy is not read by either finish method.
                SerializationHelper.DataContract_Serialize(Path.Combine(collectFolder, result.JobUuid.ToString() + RollbackJob_Ext + JobStatusUpdateResult_Ext), result);
            }
            catch (Exception)
            { }
        }

        public static void CollectJPJobData(JPJobData jpJobData)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                String collectFolder = GetOutPutFolder();
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                // The name is job type, underscore, serial number, which is what
                // CollectJPJobFinishData looks for, so a second job of the same type and radio
                // overwrites it.
                SerializationHelper.DataContract_Serialize(Path.Combine(collectFolder, jpJobData.JobType.ToString() + @"_" + jpJobData.JPData.Radio.SerialNumber + ".jpJobData"), jpJobData);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Saves the result as .jpResult and pairs it with the saved input. When the package
        /// reports its data intact, it writes a .JpTestDataPackage and deletes both source files;
        /// otherwise both files stay for a later call.
        /// </summary>
        public static void CollectJPJobFinishData(JPJobData jpJobData)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                String collectFolder = GetOutPutFolder();
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                string outputJobPath = Path.Combine(collectFolder, jpJobData.JobType.ToString() + @"_" + jpJobData.JPData.Radio.SerialNumber + ".jpResult");
                SerializationHelper.DataContract_Serialize(outputJobPath, jpJobData);

                JpTestDataPackage collect = new JpTestDataPackage();
                collect.Output = jpJobData;

                string inputJobPath = Path.Combine(collectFolder, jpJobData.JobType.ToString() + @"_" + jpJobData.JPData.Radio.SerialNumber + ".jpJobData");
                if (File.Exists(inputJobPath))
                {
                    collect.Input = SerializationHelper.DataContract_DeSerialize<JPJobData>(inputJobPath);
                }
                if (collect.IsDataIntact)
                {
                    SerializationHelper.DataContract_Serialize(Path.Combine(collectFolder, jpJobData.JobType.ToString() + @"_" + collect.SerialNumber + ".JpTestDataPackage"), collect);
                    File.Delete(outputJobPath);
                    File.Delete(inputJobPath);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The root changes daily, in yyyyMMdd form, with one subfolder per machine name, so files
        /// saved on one day are not found by a finish call made the next day. Any exception falls
        /// back to the application data folder, returned without a machine subfolder.
        /// </summary>
        public static string GetOutPutFolder()
        {
            string rootFolder = @"\\testdata-share.example\ProxyTestData\" + (DateTime.Now).ToString(@"yyyyMMdd", CultureInfo.InvariantCulture);

            try
            {
                if (!Directory.Exists(rootFolder))
                {
                    Directory.CreateDirectory(rootFolder);
                }
                string machine = Path.Combine(rootFolder, Environment.MachineName);
                if (!Directory.Exists(machine))
                {
                    Directory.CreateDirectory(machine);
                }

                return machine;
            }
            catch (Exception)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
        }

        public static void Collect_ClientEventInfo(ClientEventInfo clientEventInfo)
        {
            if (!File.Exists(CollectFlagFile))
                return;
            if (!Collect_Event)
                return;

            // GetOutPutFolder runs, and may create folders, before the null checks below.
            String collectFolder = GetOutPutFolder();

            if (clientEventInfo == null)
                return;
            if (clientEventInfo.EventEntries == null || !clientEventInfo.EventEntries.Any())
                return;
            // Only the first event entry is used. An empty EventEntries list returns above, as
            // this method has no outer catch.
            object eventArgs = clientEventInfo.EventEntries[0].EventArgs;

            if (eventArgs == null)
                return;

            // The file key is the string itself when the args are a string; otherwise it is the
            // uuid of a JobSummary or of the first job in a non-empty JobSummary list. Anything
            // else gets UnknowType, its type name and a new Guid, so such events never overwrite
            // each other. For example, a JobSummary with uuid U and event type T is saved as
            // U.T.ClientEventInfo.
            string identifyKey = eventArgs as string;

            if (identifyKey == null)
            {
                if (eventArgs is System.Collections.Generic.List<JobSummary> && (eventArgs as System.Collections.Generic.List<JobSummary>).Count > 0)
                {
                    identifyKey = (eventArgs as System.Collections.Generic.List<JobSummary>)[0].JobUuid.ToString();
                }
                if (eventArgs is JobSummary)
                {
                    identifyKey = (eventArgs as JobSummary).JobUuid.ToString();
                }
            }

            if (identifyKey == null)
            {
                identifyKey = "UnknowType." + eventArgs.GetType().Name + "." + Guid.NewGuid().ToString();
            }
            string filePath = Path.Combine(collectFolder, identifyKey + "." + clientEventInfo.EventEntries[0].EventType.ToString() + ClientEventInfo_Ext);
            try
            {
                if (!Directory.Exists(collectFolder))
                {
                    Directory.CreateDirectory(collectFolder);
                }
                SerializationHelper.DataContract_Serialize(filePath, clientEventInfo);
            }
            catch (Exception ex)
            {
                if (Directory.Exists(collectFolder))
                {
                    File.WriteAllText(filePath + ".txt", ex.Message);
                }
            }
        }

        public static void CollectCruncherData(string cruncherDataSource)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                // Overwrites the same target name each time, so only the latest copy per machine
                // and day is kept.
                File.Copy(cruncherDataSource, Path.Combine(GetOutPutFolder(), "CMDLineCPS_Finished.xml"), true);
            }
            catch
            { }
        }

        /// <summary>
        /// Works like CollectPendingDPJobData with the _GetJobSummaryForDP name, but an outer catch
        /// also swallows any failure while writing the error note.
        /// </summary>
        internal static void Collect_GetJobSummaryForDP(JobSummary jobSummary)
        {
            try
            {
                if (!File.Exists(CollectFlagFile))
                    return;
                String collectFolder = GetOutPutFolder();
                String filePath = Path.Combine(collectFolder, jobSummary.JobUuid.ToString() + @"_GetJobSummaryForDP" + TestConstants.JobSummary_Ext);
                try
                {
                    if (!Directory.Exists(collectFolder))
                    {
                        Directory.CreateDirectory(collectFolder);
                    }
                    SerializationHelper.DataContract_Serialize(filePath, jobSummary);
                }
                catch (Exception ex)
                {
                    if (Directory.Exists(collectFolder))
                    {
                        File.WriteAllText(filePath + ".txt", ex.Message);
                    }
                }
            }
            catch
            { }
        }
    }
}
