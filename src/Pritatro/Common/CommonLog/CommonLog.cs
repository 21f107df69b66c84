/*
 * Wraps one named logger for the host process. The first read of Instance builds a logger name
 * from the configured PACs type and host type, and opens or creates a machine-wide mutex. When
 * logging is on, it also hands the host's data folder to LogManager and, outside integrated tests,
 * adds a WCFChannelAppender. Loging then filters each message against the configured level and the
 * LogEnable switch, and sets a console color for the level. It routes the message to event-style
 * or debug/error calls on that logger, all under one lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.LogUtility;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using System.Threading;
using Pritatro.Executor.CommonUtility;
using Pritatro.Executor.CommonUtility.Log;

namespace Pritatro.Common.CommonLog
{
    public class CommonLog : ICommonLog
    {
        #region singleton
        private readonly object syncObject = new object();
        private Mutex mtx = null;
        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process; the getter
        /// takes no lock.
        /// </summary>
        private static ICommonLog _instance = null;
        readonly ConsoleColor conColor = Console.ForegroundColor;
        private readonly string LoggerName;
        public static ICommonLog Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CommonLog();
                }
                return _instance;
            }
        }

        #endregion

        private CommonLog()
        {
            // Example: a PACs type whose ToString is "Abc" with host type Cruncher gives
            // "ABC_Cruncher"; GetLogger looks the logger up by this name on every call.
            LoggerName = AppConfiguration.Instance.PACsType.ToString().ToUpperInvariant() + "_" + AppConfiguration.Instance.ServerHostType.ToString();
            string mtxName = @"Global\" + AppConfiguration.Instance.ServerHostType.ToString() + ".log";
            bool result = false;
            bool cannotAccess = false;
            bool createMtx;
            try
            {
                // TryOpenExisting returns false when no mutex of that name exists, so result is
                // true exactly when this process must create it; lacking rights to an existing one
                // raises UnauthorizedAccessException instead.
                result = !Mutex.TryOpenExisting(mtxName, out mtx);
            }
            catch (System.UnauthorizedAccessException)
            {
                cannotAccess = true;
            }

            if (result)
            {
                mtx = new Mutex(false, mtxName, out createMtx);
            }
            else if (cannotAccess)
            {
                // Setting LogLevel to 0 here skips the folder setup and appender below and, unless
                // LogEnable is set, makes Loging drop every message.
                AppConfiguration.Instance.LogLevel = 0;//for UAC
            }
            if (AppConfiguration.Instance.LogLevel > 0 )
            {

                if (AppConfiguration.Instance.ServerHostType == ServerHostType.Cruncher)
                {
                    EnvironmentHelper.CreateCruncherFolder();
                    // CruncherFolder returns Globals.LogPath when that folder exists, so the
                    // directory handed to LogManager can differ from the one just created.
                    LogManager.UpdateLogDirectoryInMemory(EnvironmentHelper.CruncherFolder);
                }
                else if (AppConfiguration.Instance.ServerHostType == ServerHostType.DPProxy)
                {
                    EnvironmentHelper.CreateProxyFolder();
                    LogManager.UpdateLogDirectoryInMemory(EnvironmentHelper.ProxyFolder);
                }

                if (AppConfiguration.Instance.RunningMode != RunningMode.INTEGRATED_TEST)
                {
                    GetLogger().AddAppender(new WCFChannelAppender());
                }
            }
        }

        /// <summary>
        /// give the right level debug info with a console color for the level
        /// level: 1,2,3,4,5,6 ...
        /// </summary>
        public void Loging(string content, LogLevel level = LogLevel.Default)
        {
            lock (syncObject)
            {
                try
                {
                    // Because && binds tighter than ||, a message is dropped when its level, as an
                    // integer, is below LogLevel, or when LogLevel is 0 and LogEnable is off.
                    // Example: with LogLevel 3, a level whose value is 2 is dropped.
                    if ((int)level < AppConfiguration.Instance.LogLevel || AppConfiguration.Instance.LogLevel == 0 && !AppConfiguration.Instance.LogEnable)
                        return;

                    switch (level)
                    {
                        case LogLevel.Trace: Console.ForegroundColor = ConsoleColor.DarkGray; break;
                        case LogLevel.Default: Console.ForegroundColor = ConsoleColor.DarkGreen; break;
                        case LogLevel.Info: Console.ForegroundColor = ConsoleColor.Green; break;
                        case LogLevel.Warning: Console.ForegroundColor = ConsoleColor.DarkYellow; break;
                        case LogLevel.Error: Console.ForegroundColor = ConsoleColor.DarkRed; break;
                        case LogLevel.Fatal: Console.ForegroundColor = ConsoleColor.Red; break;
                    }

                    bool logWroteByLogEnable = false;
                    // With LogEnable on, Info, Warning and levels at or above Error go to the
                    // event calls; any other level leaves logWroteByLogEnable false and falls
                    // through to the check below.
                    if (AppConfiguration.Instance.LogEnable)
                    {
                        logWroteByLogEnable = true;
                        if (level == LogLevel.Info)
                        {
                            GetLogger().EventInfo(string.Format("<{0}> {1}", level, content));
                        }

                        else if (level == LogLevel.Warning)
                            GetLogger().EventWarning(string.Format("<{0}> {1}", level, content));

                        else if (level >= LogLevel.Error)
                            GetLogger().EventError(string.Format("<{0}> {1}", level, content));
                        else
                            logWroteByLogEnable = false;
                    }

                    // Messages not sent as events are written only when LogLevel is above 0:
                    // levels up to Info go through Debug, higher ones through Error.
                    if (!logWroteByLogEnable && AppConfiguration.Instance.LogLevel > 0)
                    {
                        if (level <= LogLevel.Info)
                            GetLogger().Debug(string.Format("<{0}> {1}", level, content));
                        else
                            GetLogger().Error(string.Format("<{0}> {1}", level, content));
                    }
                    Console.ForegroundColor = this.conColor;
                }
                catch
                {
                    // Any failure while logging is swallowed. If either folder is missing, the
                    // folder for this host type is recreated, and the console color set above is
                    // not restored.
                    if (!Directory.Exists(EnvironmentHelper.CruncherFolder) || !Directory.Exists(EnvironmentHelper.ProxyFolder))
                    {

                        if (AppConfiguration.Instance.ServerHostType == ServerHostType.Cruncher)
                        {
                            EnvironmentHelper.CreateCruncherFolder();
                        }
                        else if (AppConfiguration.Instance.ServerHostType == ServerHostType.DPProxy)
                        {
                            EnvironmentHelper.CreateProxyFolder();
                        }
                    }
                }
            }
        }

        public void LogTrace(string content)
        {
            Loging(content, LogLevel.Trace);
        }

        public void Loging(Exception ex)
        {
            Loging(ex.ToString(), LogLevel.Error);
        }

        ILog GetLogger()
        {
            return LogManager.GetLogger(LoggerName);
        }
    }
}
