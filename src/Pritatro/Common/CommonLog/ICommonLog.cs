using System;

namespace Pritatro.Common.CommonLog
{
    /// <summary>
    /// The process log.
    /// </summary>
    public interface ICommonLog
    {
        void Loging(string content, LogLevel level = LogLevel.Default);
        void Loging(Exception ex);
        void LogTrace(string content);
    }

    /// <summary>
    /// Log levels 1 to 6, lowest first; AppConfiguration.LogLevel drops the levels below it. The
    /// spellings of the program's versions share the value of their level.
    /// </summary>
    public enum LogLevel
    {
        Trace = 1,
        TRACE = Trace,

        Debug = 2,
        DEBUG = Debug,
        Default = Debug,

        Info = 3,
        INFO = Info,
        Information = Info,
        INFORMATION = Info,
        Normal = Info,
        Important = Info,
        LogInfo = Info,
        LOG_LEVEL_INFO = Info,

        Warning = 4,
        WARNING = Warning,
        WARN = Warning,
        LogWarning = Warning,
        WARNING_DETAIL = Warning,
        WARNING_SUMMARY = Warning,
        LOG_LEVEL_WARNING = Warning,

        Error = 5,
        ERROR = Error,
        LogError = Error,
        LOG_ERROR = Error,
        LOG_LEVEL_ERROR = Error,
        Exception = Error,
        EXCEPTION = Error,

        Fatal = 6,
        Critical = Fatal
    }
}
