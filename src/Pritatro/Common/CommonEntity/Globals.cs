using System.Diagnostics;
using System.Threading;

namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// Process-wide flags, command-line values and the wait handles that wake the worker loops.
    /// Each loop drains its work and then waits again, so auto-reset events fit all of them.
    /// </summary>
    public static class Globals
    {
        public static string ExecutorID;
        public static string UserConfig;
        public static string VRPath;
        public static string LogPath;
        public static string clientUUID;

        public static readonly int ProcessID = Process.GetCurrentProcess().Id;

        public static bool stopCommandReceived;
        public static bool bNormalExit;
        public static bool HaveCruncherJobs;
        public static bool autoUpdatedStarted;

        /// <summary>
        /// Null until the first connection attempt has ended.
        /// </summary>
        public static bool? bRMServerConnected;

        // Paging of the pending-job list asked from the server.
        public static int pageIndex = 1;
        public static int pageSize = 100;
        public static int maxActiveWorkItemCount = 100;

        // Polling intervals, counted in polling passes.
        public static int WirelessPollingInterval = 1;
        public static int WiredPollingInterval = 1;
        public static int WiFiPollingInterval = 1;

        public static readonly AutoResetEvent PollingAwakeEvent = new AutoResetEvent(false);
        public static readonly AutoResetEvent executeResourceEvent = new AutoResetEvent(false);
        public static readonly AutoResetEvent eventArrivedDispatcher = new AutoResetEvent(false);
        public static readonly AutoResetEvent OfflineJobDispatcher = new AutoResetEvent(false);
        public static readonly AutoResetEvent CheckRadioPresenceEvent = new AutoResetEvent(false);
        public static readonly AutoResetEvent ServerConnectionMonitorEvent = new AutoResetEvent(false);
        public static readonly AutoResetEvent GdsJobRadioEvent = new AutoResetEvent(false);
        public static readonly AutoResetEvent GdsFwdlXcmpJobRadioEvent = new AutoResetEvent(false);
    }
}
