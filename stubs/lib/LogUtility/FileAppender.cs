// Stand-in for the outside logging library Pritatro.Common.LogUtility (FileAppender), written from
// its one subclass ExecutorFileAppender.cs.
using System;
using System.IO;

namespace Pritatro.Common.LogUtility
{
    /// <summary>
    /// Raises LoggingEvent for each event it gets. Its own subscriber writes every event to
    /// "&lt;logger name&gt;.&lt;appender name&gt;.log" in the log directory; a subclass may clear it
    /// with ClearSubscriber and choose what to write.
    /// </summary>
    public class FileAppender : IAppender
    {
        private static readonly object FileLock = new object();

        public FileAppender()
        {
            LoggingEvent += (sender, e) => WriteFileLog((sender as LogImpl)?.Name ?? "Unknown_Logger", e);
        }

        public event EventHandler<LoggingEventArgs> LoggingEvent;

        public string Name { get; set; }

        public bool IsEnabled
        {
            get { return true; }
        }

        public void ClearSubscriber()
        {
            LoggingEvent = null;
        }

        public void DoAppend(object sender, LoggingEventArgs e)
        {
            LoggingEvent?.Invoke(sender, e);
        }

        public void Close()
        {
        }

        protected void WriteFileLog(string loggerName, LoggingEventArgs e)
        {
            string path = Path.Combine(LogManager.LogDirectory, loggerName + "." + (Name ?? GetType().Name) + ".log");
            lock (FileLock)
            {
                File.AppendAllText(path, LoggerUtil.LogTitle(loggerName, e) + Environment.NewLine + LoggerUtil.LogBody(e) + Environment.NewLine);
            }
        }
    }
}
