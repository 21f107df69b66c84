using System;
using Pritatro.Common.CommonEntity;

namespace Pritatro.DPCommon.CommonUtility
{
    /// <summary>
    /// Lets a worker thread report a fatal error to the host service, which then exits unless it
    /// is stopping normally.
    /// </summary>
    public static class ThreadCommunicationHelper
    {
        private static readonly ThreadCommunication Instance = new ThreadCommunication();

        public static ThreadCommunication GetInstance()
        {
            return Instance;
        }
    }

    public class ThreadCommunication
    {
        public ServerHostType HostType { get; set; }

        public string[] ConsoleArgs { get; set; }

        public event EventHandler<ThreadCommunicationEventArgs> ThreadCommunicationEvent;

        public void RaiseThreadCommunicationEvent(string message)
        {
            ThreadCommunicationEvent?.Invoke(this, new ThreadCommunicationEventArgs(message));
        }
    }

    public class ThreadCommunicationEventArgs : EventArgs
    {
        public ThreadCommunicationEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
