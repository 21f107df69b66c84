// Stand-in for the outside logging library Pritatro.Common.LogUtility (LogManager), written from its
// caller CommonLog.cs. The writing is handed on to log4net; log4net names are used through
// aliases only, since its ILog, LogManager and IAppender would clash with this library's.
using System.Collections.Generic;
using System.IO;
using L4BasicConfigurator = log4net.Config.BasicConfigurator;
using L4ConsoleAppender = log4net.Appender.ConsoleAppender;
using L4Hierarchy = log4net.Repository.Hierarchy.Hierarchy;
using L4LogManager = log4net.LogManager;
using L4Logger = log4net.Repository.Hierarchy.Logger;
using L4PatternLayout = log4net.Layout.PatternLayout;
using L4RollingFileAppender = log4net.Appender.RollingFileAppender;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Hands out one logger per name. Each logger writes to "&lt;name&gt;.log" in the log directory
    /// (the current directory until UpdateLogDirectoryInMemory gives one) and to the console.
    /// </summary>
    public static class LogManager
    {
        private const string Pattern = "%date [%thread] %-5level %logger - %message%newline";
        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<string, LogImpl> Loggers = new Dictionary<string, LogImpl>();
        private static readonly Dictionary<string, L4RollingFileAppender> FileAppenders = new Dictionary<string, L4RollingFileAppender>();
        private static readonly L4Hierarchy Repository = CreateRepository();
        private static string _logDirectory;

        internal static string LogDirectory
        {
            get { return string.IsNullOrEmpty(_logDirectory) ? Directory.GetCurrentDirectory() : _logDirectory; }
        }

        public static ILog GetLogger(string name)
        {
            lock (SyncRoot)
            {
                LogImpl logger;
                if (!Loggers.TryGetValue(name, out logger))
                {
                    var fileAppender = new L4RollingFileAppender
                    {
                        Name = name,
                        File = Path.Combine(LogDirectory, name + ".log"),
                        AppendToFile = true,
                        RollingStyle = L4RollingFileAppender.RollingMode.Size,
                        MaximumFileSize = "10MB",
                        MaxSizeRollBackups = 5,
                        Layout = new L4PatternLayout(Pattern)
                    };
                    fileAppender.ActivateOptions();
                    ((L4Logger)Repository.GetLogger(name)).AddAppender(fileAppender);
                    FileAppenders.Add(name, fileAppender);

                    logger = new LogImpl(name, L4LogManager.GetLogger(Repository.Name, name));
                    Loggers.Add(name, logger);
                }
                return logger;
            }
        }

        /// <summary>
        /// Moves the log files of all loggers, existing and later ones, to the given folder.
        /// </summary>
        public static void UpdateLogDirectoryInMemory(string directory)
        {
            lock (SyncRoot)
            {
                _logDirectory = directory;
                foreach (var pair in FileAppenders)
                {
                    pair.Value.File = Path.Combine(LogDirectory, pair.Key + ".log");
                    pair.Value.ActivateOptions();
                }
            }
        }

        private static L4Hierarchy CreateRepository()
        {
            var repository = (L4Hierarchy)L4LogManager.CreateRepository(typeof(LogManager).FullName);
            var console = new L4ConsoleAppender { Layout = new L4PatternLayout(Pattern) };
            console.ActivateOptions();
            L4BasicConfigurator.Configure(repository, console);
            return repository;
        }
    }
}
