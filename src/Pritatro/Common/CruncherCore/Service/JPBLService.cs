/*
 * Runs the external CPS executable for one cruncher work item and turns its outcome into success
 * or an exception. Invoke first waits for the item's package download, then starts the executable
 * chosen by GetCPSExecutePath with arguments from GetArguments. It waits up to CpsWaitTime seconds
 * and then reads the exit code. Exit code -18 starts another pass after a 3 second pause; a
 * timeout, -15 or any other nonzero code throws CpsCrashedException. On any exception the job's
 * data file is deleted and IsSucceed is set to false before rethrowing, and the last started
 * process is closed or killed in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Permissions;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Cruncher.Model;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.CruncherExp;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore.Service
{
    public class JPBLService : IBusinessLogicService
    {
        #region Const

        /// <summary>
        /// Each format puts the job file path inside quotes, so a path with spaces stays one
        /// argument. GetArguments appends more values after it.
        /// </summary>
        private const string ARG_READ = "/cruncher read \"{0}\"";
        private const string ARG_WRITE = "/cruncher write \"{0}\"";
        private const string ARG_VERSION = "/cruncher version \"{0}\"";

        /// <summary>
        /// Relative paths; GetCPSExecutePath resolves them with FileInfo against the process's
        /// current directory.
        /// </summary>
        private const string ASTRO_PATH = @".\CPS\Template\ApxFamilyCPS\APXFamilyCPS.exe";
        private const string CMDBLL_PATH = @".\CPS\Configuration\CommandLineBLL.exe";

        #endregion

        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        #region Constructor

        public JPBLService(AppConfiguration appConfiguration, ICommonLog logger)
        {
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        #endregion

        #region IBusinessLogicService

        [EnvironmentPermission(SecurityAction.Demand)]
        public void Invoke(IWorkObject workObj)
        {
            var cruncherWorkObject = workObj as CruncherWorkObject;
            Process cpProcess = null;

            try
            {
                // The loop repeats only when a pass ends with exit code -18.
                var retry = true;
                while (retry)
                {
                    retry = false;

                    #region Wait for package downloading

                    // A download failure arrives as a CommonException in AsyncState. It is thrown
                    // before any process starts, and the catch below still deletes the job file.
                    if (cruncherWorkObject.PackagesDownloadAsyncResult != null)
                    {
                        cruncherWorkObject.PackagesDownloadAsyncResult.AsyncWaitHandle.WaitOne();

                        var stateInfor = cruncherWorkObject.PackagesDownloadAsyncResult.AsyncState;
                        if (stateInfor is CommonException)
                        {
                            _logger.Loging("object result = cruncherWorkObject.PackagesDownloadAsyncResult.AsyncState;",
                                LogLevel.Information);
                            throw (CommonException) stateInfor;
                        }
                    }

                    #endregion

                    #region Launch CPS exe file

                    cpProcess = StartProcess(GetCPSExecutePath(cruncherWorkObject), GetArguments(cruncherWorkObject));

                    _logger.Loging("if (!cpProcess.WaitForExit(_appConfiguration.CpsWaitTime * 1000))",
                        LogLevel.Information);
                    // CpsWaitTime is in seconds; for example, 120 waits 120000 ms. On timeout the
                    // process is killed and treated as a crash.
                    if (!cpProcess.WaitForExit(_appConfiguration.CpsWaitTime*1000))
                    {
                        _logger.Loging("cpProcess.Kill();", LogLevel.Information);
                        cpProcess.Kill();
                        _logger.Loging(
                            @"throw new ApplicationException(CPS crashed.);",
                            LogLevel.Information
                            );
                        throw new CustomException<CpsCrashedException>(@"CPS crashed.", null);
                    }
                    // The log text ties -18 to a corrupted user config. That case is retried after
                    // 3 seconds with the same item and arguments.
                    if (cpProcess.ExitCode == -18)
                    {
                        _logger.Loging("cpProcess.ExitCode == -18, cps crashed due to corrupted user config", LogLevel.Information);
                        retry = true;
                        Thread.Sleep(3000);
                    }
                    else if (cpProcess.ExitCode == -15)
                    {
                        _logger.Loging("cpProcess.ExitCode == -15, cps crashed due to unhandled excepption", LogLevel.Information);
                        throw new CustomException<CpsCrashedException>(@"CPS crashed.", null);
                    }
                    else if (cpProcess.ExitCode != 0)
                    {
                        _logger.Loging("cpProcess.ExitCode == " + cpProcess.ExitCode + ", cps crashed due to unhandled exception.", LogLevel.Error);
                        throw new CustomException<CpsCrashedException>(@"CPS crashed.", null);
                    }

                    #endregion
                }
            }
            catch (Exception)
            {
                // Removes the job data file that JPJobService.QueryJob wrote, so a failed run
                // leaves that input behind nowhere.
                if (File.Exists(cruncherWorkObject.FilePath))
                {
                    _logger.Loging("File.Delete(cruncherWorkObject.FilePath);", LogLevel.Information);
                    File.Delete(cruncherWorkObject.FilePath);
                }

                cruncherWorkObject.IsSucceed = false;

                // throw; keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                // Runs after success or failure, so a process still running when an exception hits
                // between start and wait is killed.
                if (cpProcess != null)
                {
                    CloseProcess(cpProcess);
                }
            }
        }

        #endregion

        #region Private

        private void CloseProcess(Process cpProcess)
        {
            if (cpProcess != null)
            {
                _logger.Loging("cpProcess.Close();", LogLevel.Information);

                // A process that is still running is killed; only one that has exited is closed,
                // which frees the Process handle.
                if (!cpProcess.HasExited)
                {
                    cpProcess.Kill();
                }
                else
                {
                    cpProcess.Close();
                }
            }
        }

        private Process StartProcess(string exeApp, string arguments)
        {
            _logger.Loging("Start CPS: " + exeApp, LogLevel.Information);

            if (string.IsNullOrEmpty(exeApp))
            {
                return null;
            }
            // A configured or built path that does not exist throws FileNotFoundException before
            // anything is launched.
            if (!File.Exists(exeApp))
            {
                throw new FileNotFoundException(exeApp + " is not found.");
            }

            var process = new Process
            {
                StartInfo =
                {
                    FileName = exeApp,
                    Arguments = arguments,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true
                }
            };
            process.Start();
            Thread.Sleep(1000);
            return process;
        }

        /// <summary>
        /// A non-empty CruncherCpsPath in configuration overrides everything else. Otherwise
        /// configuration-mode jobs use CommandLineBLL, and other jobs pick by PacType, where only
        /// APO is handled and any other type throws.
        /// </summary>
        private string GetCPSExecutePath(CruncherWorkObject cruncherWorkObject)
        {
            string path = _appConfiguration.CruncherCpsPath;

            if (!string.IsNullOrEmpty(path))
            {
                return new FileInfo(path).FullName;
            }

            if (cruncherWorkObject.IsConfigurationModeJob)
            {
                path = CMDBLL_PATH;
            }
            else
            {
                var pacType = cruncherWorkObject.PacType;
                switch (pacType)
                {
                    case PACType.APO:
                        path = ASTRO_PATH;
                        break;
                    default:
                        throw new Exception("cannot get the template CPS for PAC: " + pacType);
                }
            }

            return new FileInfo(path).FullName;
        }

        /// <summary>
        /// For example, a Read job with FilePath C:\j.cruncher, PACsType P and LanguageCode L gives
        /// /cruncher read "C:\j.cruncher" P L. Job types other than Read, Write and
        /// ModelNumberWrite throw NotSupportedException.
        /// </summary>
        private string GetArguments(CruncherWorkObject cruncherWorkObject)
        {
            string argument = string.Empty;

            switch (cruncherWorkObject.JobType)
            {
                case ExecutorJobType.Read:
                    argument = string.Format(ARG_READ, cruncherWorkObject.FilePath);
                    break;
                case ExecutorJobType.Write:
                    argument = string.Format(ARG_WRITE, cruncherWorkObject.FilePath);
                    break;
                case ExecutorJobType.ModelNumberWrite:
                    argument = string.Format(ARG_VERSION, cruncherWorkObject.FilePath);
                    break;
                default:
                    _logger.Loging(@" throw new NotSupportedException();", LogLevel.Information);
                    throw new NotSupportedException();
            }

            // PACsType and LanguageCode are appended unquoted, each preceded by a single space.
            argument += string.Format(" {0} {1}", _appConfiguration.PACsType, _appConfiguration.LanguageCode);

            return argument;
        }

        #endregion
    }
}
