/*
 * Gathers small helpers for the executor: file suffix constants, and data folders under the common
 * application data folder that Globals.LogPath can override. It also prunes a Backup folder and
 * builds a GUI language list from the configured language codes. The rest maps connection methods
 * and job types to executor behavior. The classes share no state apart from AppConfiguration and
 * Globals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Pritatro.DPCommon.CommonUtility;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonLog;

namespace Pritatro.Executor.CommonUtility
{
    public class TestConstants
    {
        public static string OffP_Ext_LastPBA = ".LastPBA";
        public static string OffP_Ext_Canceled = ".JobCancelled";
        public const string OffP_Ext_RollbackJob = ".RollbackJob";
        public const string OffP_Ext_Executing = ".Executing";
        public const string OffP_Ext_PendingDP = ".PendingDP";
        public const string OffP_Ext_GetJobSummaryForDP = "_GetJobSummaryForDP";
        /// <summary>
        /// typeof(JobSummary).Name is the class name without its namespace, so this gives
        /// ".JobSummary".
        /// </summary>
        public static string JobSummary_Ext = "." + typeof(JobSummary).Name;
    }

    public class EnvironmentHelper
    {
        private static readonly string cruncherFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                                        + @"\Pritatro\CommonCPS\RM Job Processor";
        /// <summary>
        /// Computed once, when EnvironmentHelper is first used, so later changes to the configured
        /// DP folder name are not seen.
        /// </summary>
        private static readonly string proxyFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                                                        + @"\Pritatro\CommonCPS\" + AppConfiguration.Instance.GetDpFolderName;

        public static string CruncherFolder
        {
            get
            {
                // An existing Globals.LogPath wins over the fixed folder; ProxyFolder applies the
                // same rule, so both can return the same path.
                if (!string.IsNullOrEmpty(Globals.LogPath) && System.IO.Directory.Exists(Globals.LogPath))
                {
                    return Globals.LogPath;
                }

                return cruncherFolder;
            }
        }
        public static string ProxyFolder
        {
            get
            {
                if (!string.IsNullOrEmpty(Globals.LogPath) && System.IO.Directory.Exists(Globals.LogPath))
                {
                    return Globals.LogPath;
                }

                return proxyFolder;
            }
        }

        public static void CreateCruncherFolder()
        {
            // Creates only the fixed folder, never the Globals.LogPath override that the getters
            // may return instead.
            if (!System.IO.Directory.Exists(cruncherFolder))
            {
                System.IO.Directory.CreateDirectory(cruncherFolder);
            }
        }
        public static void CreateProxyFolder()
        {
            if (!System.IO.Directory.Exists(proxyFolder))
            {
                System.IO.Directory.CreateDirectory(proxyFolder);
            }
        }

        public static void InitBackupFolder(string dataFolder, ICommonLog logger)
        {
            string backFolder = System.IO.Path.Combine(dataFolder, "Backup");
            try
            {
                // A new Backup folder is just created; an existing one is pruned only when it
                // holds more than 300 files.
                if (!System.IO.Directory.Exists(backFolder))
                {
                    System.IO.Directory.CreateDirectory(backFolder);
                }
                else
                {

                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(backFolder);
                    System.IO.FileInfo[] files = folder.GetFiles();

                    if (files.Length > 300)
                    {
                        DateTime[] lastWriteTimes = new DateTime[files.Length];
                        for (int i = 0; i < files.Length; i++)
                        {
                            lastWriteTimes[i] = files[i].LastWriteTime;
                        }

                        // Sorts the files by last write time, oldest first, using the times as
                        // keys.
                        Array.Sort(lastWriteTimes, files);

                        // Deletes all but the 50 newest files. Example: 301 files delete the 251
                        // oldest; 300 files delete nothing, since the check above needs more than
                        // 300.
                        for (int i = 0; i < files.Length - 50; i++)
                        {
                            System.IO.File.Delete(files[i].FullName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors while creating or pruning are logged and not rethrown, so a partly pruned
                // folder can remain.
                logger.Loging(e);
            }
        }
    }

    public class GuiLanguageSelection
    {
        private const char LRM = '\u200E'; //Unicode Character 'LEFT-TO-RIGHT MARK' 
        private const char RLM = '\u200F'; //Unicode Character 'RIGHT-TO-LEFT MARK'

        private Dictionary<string, string> localizedLanguages = new Dictionary<string, string>();

        string pacType;

        public string SelectedLangCode { get; set; }

        public int SelectedLangIndex { get; set; }

        private string defaultLanguageCode = "en";
        private string LanguageSetting;

        /// <summary>
        /// A null or empty lang selects "en" at index 0, while LanguageSetting keeps the raw value
        /// so GetInstalledLanguages knows to pick the OS UI culture instead.
        /// </summary>
        public GuiLanguageSelection(string pt, string lang, int langIndex)
        {
            pacType = pt;
            if (String.IsNullOrEmpty(lang))
            {
                SelectedLangCode = defaultLanguageCode;
                SelectedLangIndex = 0;
            }
            else
            {
                SelectedLangCode = lang;
                SelectedLangIndex = langIndex;
            }
            LanguageSetting = lang;
        }


        /// <summary>
        /// Returns display name mapped to culture code: the "en" entry first, then one entry per
        /// valid configured code. The dictionary persists on the instance, so a second call makes
        /// GetDefaultLanguages add the same key again, which Dictionary.Add rejects with
        /// ArgumentException.
        /// </summary>
        public Dictionary<string, string> GetInstalledLanguages()
        {
            GetDefaultLanguages();

            string langStr = AppConfiguration.Instance.GetSupportedLanguagesCode(pacType);
            if (!string.IsNullOrEmpty(langStr))
            {
                char TextAlign; // LRM or RLM
                string[] langCollection = langStr.Split(new char[] { ',' });

                // With no saved language, the installed UI culture is picked only if its name
                // exactly matches a trimmed configured code; for example, "de-DE" matches " de-DE"
                // but not "de".
                if (string.IsNullOrEmpty(LanguageSetting))
                {
                    CultureInfo currentCulture = CultureInfo.InstalledUICulture;
                    for (int i = 0; i < langCollection.Length; i++)
                    {
                        if (langCollection[i].Trim() == currentCulture.Name)
                        {
                            SelectedLangCode = currentCulture.Name;
                            // Index i + 1 skips the "en" entry at position 0. Example: codes
                            // "fr-FR,de-DE" with UI culture de-DE give index 2.
                            SelectedLangIndex = i + 1;
                            break;
                        }
                    }
                }

                foreach (string lc in langCollection)
                {
                    CultureInfo cultures = null;
                    try
                    {
                        string languageCode = lc.Trim();
                        cultures = new CultureInfo(languageCode);
                        string displayName = cultures.NativeName;
                        // A native name ending in punctuation gets an LRM or RLM mark by its text
                        // direction, so the trailing character stays at the end of the name when
                        // shown. For example, "English (United States)" ends with ")" and gets
                        // LRM.
                        if (!string.IsNullOrEmpty(cultures.NativeName) && Char.IsPunctuation(cultures.NativeName[cultures.NativeName.Length - 1]))
                        {
                            if (cultures.TextInfo.IsRightToLeft)
                            {
                                TextAlign = RLM;
                            }
                            else
                            {
                                TextAlign = LRM;
                            }
                            displayName = displayName + TextAlign;
                        }

                        // Duplicate display names keep the first code, and unknown codes are
                        // skipped through the CultureNotFoundException catch.
                        if (!localizedLanguages.ContainsKey(displayName))
                        {
                            localizedLanguages.Add(displayName, languageCode);
                        }
                    }
                    catch (CultureNotFoundException)
                    {
                        continue;
                    }
                }
            }

            return localizedLanguages;

        }


        private void GetDefaultLanguages()
        {
            string languageCode = defaultLanguageCode;
            CultureInfo cultures = null;
            if (!string.IsNullOrEmpty(languageCode))
            {
                try
                {
                    cultures = new CultureInfo(languageCode);
                    string displayName = cultures.NativeName;
                    // Same marker rule as in GetInstalledLanguages; "English" ends in a letter, so
                    // the entry is plain "English" mapped to "en".
                    if (!string.IsNullOrEmpty(displayName) && Char.IsPunctuation(displayName[displayName.Length - 1]))
                    {
                        char TextAlign;
                        if (cultures.TextInfo.IsRightToLeft)
                        {
                            TextAlign = RLM;
                        }
                        else
                        {
                            TextAlign = LRM;
                        }
                        displayName = displayName + TextAlign;
                    }
                    localizedLanguages.Add(displayName, cultures.Name);
                    return;
                }
                catch (CultureNotFoundException)
                {
                    cultures = null;
                }
            }

            // Reached only when building the "en" culture threw, since defaultLanguageCode is
            // never empty.
            if (cultures == null)
            {
                cultures = new CultureInfo("en");
            }

            localizedLanguages.Add(cultures.NativeName, cultures.Name);

        }

    }

    public class ExecutorUtility
    {
        public static bool IsError(ConnectionMethod connMethod, CommonErrorCode errorCode)
        {
            // Offline programming methods count as an error for any error code; other methods
            // defer to CommonException.IsError.
            if (connMethod == ConnectionMethod.OfflineProgramming
                || connMethod == ConnectionMethod.OfflineProgrammingUploadReadOnlyChannel)
            {
                return true;
            }

            return CommonException.IsError(errorCode);
        }

        public static bool CheckForSupportingOfflineProgramming(int connectionMethods)
        {
            // Treats connectionMethods as a bit set: true when either offline programming flag is
            // set.
            return (connectionMethods & (Int32)(ConnectionMethod.OfflineProgramming | ConnectionMethod.OfflineProgrammingUploadReadOnlyChannel)) > 0;
        }

        public static bool CheckForSupportingAutoProcessJob(int connectionMethods)
        {
            // Uses the same two offline flags as CheckForSupportingOfflineProgramming, so both
            // checks always agree.
            return (connectionMethods & (Int32)(ConnectionMethod.OfflineProgramming | ConnectionMethod.OfflineProgrammingUploadReadOnlyChannel)) > 0;
        }

        public static Thread StartExecutorThread(string name, System.Threading.ThreadStart threadFunc, ICommonLog logger)
        {
            Thread thd = new Thread(threadFunc);
            thd.Name = name;
            // As a background thread, it does not keep the process alive at exit.
            thd.IsBackground = true;
            thd.Priority = ThreadPriority.Normal;
            thd.Start();

            // The log line is written after Start, so the thread may already be running or
            // finished.
            logger.Loging(name + " Thread Running...... ", LogLevel.Info);
            return thd;
        }

        /// <summary>
        /// Program maps to NormalJob. Repair, Upgrade and ReProgram map to OfflineJob. The job
        /// processor's READ maps to Read; NORMAL, RESTORE and FACTORY_RESET map to Write. Any other
        /// job type throws NotSupportedException.
        /// </summary>
        public static ExecutorJobType FromJobTypeToExecutorType(JobType jobType)
        {
            ExecutorJobType executorType = ExecutorJobType.NormalJob;
            switch (jobType)
            {
                case JobType.Program:
                    executorType = ExecutorJobType.NormalJob;
                    break;
                case JobType.Repair:
                case JobType.Upgrade:
                case JobType.ReProgram:
                    executorType = ExecutorJobType.OfflineJob;
                    break;
                case JobType.READ:
                    executorType = ExecutorJobType.Read;
                    break;
                case JobType.NORMAL:
                case JobType.RESTORE:
                case JobType.FACTORY_RESET:
                    executorType = ExecutorJobType.Write;
                    break;
                default:
                    throw new NotSupportedException();
            }
            return executorType;
        }
    }
}
