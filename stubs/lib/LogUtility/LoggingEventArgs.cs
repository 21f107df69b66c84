// Stand-in for the outside logging library Pritatro.Common.LogUtility (LoggingLevel,
// LoggingEventArgs, LoggerUtil), written from its callers WCFChannelAppender.cs and
// ExecutorFileAppender.cs.
using System;
using System.Globalization;

namespace Pritatro.Common.LogUtility
{
    public enum LoggingLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Exception,
        Fatal
    }

    public class LoggingEventArgs : EventArgs
    {
        public LoggingEventArgs(LoggingLevel level, string message)
        {
            Level = level;
            Message = message;
            TimeStamp = DateTime.Now;
        }

        public LoggingLevel Level { get; }
        public string Message { get; }
        public DateTime TimeStamp { get; }
    }

    public static class LoggerUtil
    {
        /// <summary>Time, level and logger name, e.g. "2024-01-31 10:00:00,123 [Info] ANY_Cruncher".</summary>
        public static string LogTitle(string loggerName, LoggingEventArgs e)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss,fff} [{1}] {2}", e.TimeStamp, e.Level, loggerName);
        }

        public static string LogBody(LoggingEventArgs e)
        {
            return e.Message;
        }
    }
}
