/*
 * Subclasses FileAppender so that, after the base's ClearSubscriber call, its own handler passes
 * only Exception, Error and Fatal events to WriteFileLog.
 */
using Pritatro.Common.LogUtility;

namespace Pritatro.Executor.CommonUtility.Log
{
    /// <summary>
    /// Write log into file for EXception, Error, Fatal
    /// </summary>
    public class ExecutorFileAppender : FileAppender
    {
        public ExecutorFileAppender() : base()
        {
            base.ClearSubscriber();
            base.LoggingEvent += FileAppender_LoggingEvent;

        }

        private void FileAppender_LoggingEvent(object sender, LoggingEventArgs e)
        {
            LogImpl logger = sender as LogImpl;
            // The logger name falls back to "Unknown_Logger" when the sender is not a LogImpl or
            // the event args are null.
            string loggerName = (logger != null && e != null) ? logger.Name : "Unknown_Logger";
            if (e.Level == LoggingLevel.Exception || e.Level == LoggingLevel.Error || e.Level == LoggingLevel.Fatal)
            {
                WriteFileLog(loggerName, e);
            }
        }


    }


}
