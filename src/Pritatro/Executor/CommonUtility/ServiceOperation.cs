/*
 * Checks, starts and restarts Windows services by name, waiting up to 60 seconds for each status
 * change. Between stop and start, ReStart also waits until no process with the configured name
 * still runs the service's command line. Command lines are compared upper-cased and are built from
 * the process's main module path and its WMI CommandLine value.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Executor.CommonUtility
{
    public static class ServiceOperation
    {
        static readonly int timeOutSeconds = 60;

        /// <summary>
        /// Matches ServiceName with case-sensitive ordinal equality, so a display name or a
        /// differently cased name returns false.
        /// </summary>
        public static bool ServiceExisted(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController service in services)
            {
                if (service.ServiceName == serviceName)
                    return true;
            }

            return false;
        }

        public static void Start(string serviceName)
        {
            using (ServiceController sc = new ServiceController(serviceName))
            {
                // A running or start-pending service is left as is; otherwise WaitForStatus throws
                // a System.ServiceProcess.TimeoutException if Running is not reached in 60
                // seconds.
                if (sc != null && sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                {
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, timeOutSeconds));
                }
            }
        }

        public static void ReStart(string serviceName, AppConfiguration appConfiguration)
        {
            using (ServiceController sc = new ServiceController(serviceName))
            {
                // A stopped or stopping service is not stopped again, but both branches wait for
                // the service's process to exit before starting it.
                if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, timeOutSeconds));
                    WaitForServiceEndCompletely(new TimeSpan(0, 0, timeOutSeconds), serviceName, appConfiguration);
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, timeOutSeconds));
                }
                else
                {
                    WaitForServiceEndCompletely(new TimeSpan(0, 0, timeOutSeconds), serviceName, appConfiguration);
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, timeOutSeconds));
                }
            }
        }

        private static void WaitForServiceEndCompletely(TimeSpan _TimeSpan, string serviceName, AppConfiguration appConfiguration)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            while (true)
            {
                // The process is checked before the timeout, so at least one check always runs;
                // with 1-second sleeps, a 60-second span allows about 61 checks before the
                // TimeoutException.
                if (!IsJPDPProcessRunning(serviceName, appConfiguration))
                {
                    return;
                }
                if (stopwatch.Elapsed >= _TimeSpan)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
            throw new System.TimeoutException(
                string.Format(CultureInfo.InvariantCulture,
                "Process is not ended in {1} seconds after service '{0}' has been stopped.",
                serviceName, _TimeSpan.TotalSeconds));
        }

        private static bool IsJPDPProcessRunning(string serviceName, AppConfiguration appConfiguration)
        {
            // When the service's command line cannot be read, the process is treated as already
            // gone.
            string cmdLine = new ExecutorServiceController(serviceName).CommandLine?.ToUpperInvariant();
            if (cmdLine == null)
                return false;

            foreach (Process process in Process.GetProcessesByName(appConfiguration.GetProcessName))
            {
                if (process.GetCommandLine().ToUpperInvariant().Equals(cmdLine))
                    return true;
            }

            return false;
        }

        static string GetCommandLine(this Process process)
        {
            // Example: for a.exe the result is "<path of a.exe> <CommandLine value> ", with a
            // space after each part, and this whole string is what gets compared with the
            // service's command line.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(process.MainModule.FileName);
            sb.Append(" ");
            using (ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(
                "SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + process.Id))
            {
                foreach (var @object in searcher.Get())
                {
                    sb.Append(@object["CommandLine"]);
                    sb.Append(" ");
                }
            }
            return sb.ToString();
        }
    }
}
