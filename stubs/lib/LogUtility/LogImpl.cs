// Stand-in for the outside logging library Pritatro.Common.LogUtility (ILog, IAppender, LogImpl),
// written from its callers (CommonLog.cs, WCFChannelAppender.cs, ExecutorFileAppender.cs).
using System;
using System.Collections.Generic;
using L4ILog = log4net.ILog;

namespace Pritatro.Common.LogUtility
{
    public interface ILog
    {
        void AddAppender(IAppender appender);
        void Debug(string message);
        void Error(string message);
        void EventInfo(string message);
        void EventWarning(string message);
        void EventError(string message);
    }

    public interface IAppender
    {
        string Name { get; set; }
        bool IsEnabled { get; }
        void DoAppend(object sender, LoggingEventArgs e);
        void Close();
    }

    /// <summary>
    /// A named logger: writes through log4net, then hands the event to its added appenders with
    /// itself as sender.
    /// </summary>
    public class LogImpl : ILog
    {
        private readonly L4ILog _log;
        private readonly List<IAppender> _appenders = new List<IAppender>();
        private readonly HashSet<IAppender> _failedAppenders = new HashSet<IAppender>();

        internal LogImpl(string name, L4ILog log)
        {
            Name = name;
            _log = log;
        }

        public string Name { get; }

        public void AddAppender(IAppender appender)
        {
            lock (_appenders)
            {
                _appenders.Add(appender);
            }
        }

        public void Debug(string message)
        {
            _log.Debug(message);
            Append(LoggingLevel.Debug, message);
        }

        public void Error(string message)
        {
            _log.Error(message);
            Append(LoggingLevel.Error, message);
        }

        // There is no Windows event log here: the Event* entries go to the same log.
        public void EventInfo(string message)
        {
            _log.Info(message);
            Append(LoggingLevel.Info, message);
        }

        public void EventWarning(string message)
        {
            _log.Warn(message);
            Append(LoggingLevel.Warn, message);
        }

        public void EventError(string message)
        {
            _log.Error(message);
            Append(LoggingLevel.Error, message);
        }

        private void Append(LoggingLevel level, string message)
        {
            IAppender[] appenders;
            lock (_appenders)
            {
                appenders = _appenders.ToArray();
            }

            var e = new LoggingEventArgs(level, message);
            foreach (var appender in appenders)
            {
                if (!appender.IsEnabled)
                {
                    continue;
                }
                try
                {
                    appender.DoAppend(this, e);
                }
                catch (Exception ex)
                {
                    // As in log4net, a failing appender never breaks the log call; its first
                    // failure is noted in the log.
                    bool first;
                    lock (_appenders)
                    {
                        first = _failedAppenders.Add(appender);
                    }
                    if (first)
                    {
                        _log.Warn("Appender " + (appender.Name ?? appender.GetType().Name) + " failed: " + ex.GetBaseException().Message);
                    }
                }
            }
        }
    }
}
