/*
 * Declares the user32 and netapi32 imports for hiding a window and asking whether the machine is
 * joined to a domain or a workgroup.
 */
using System;
using System.Runtime.InteropServices;

namespace Pritatro.Common.ConfigurationGUI.Logic.WpfExtensions
{
    /// <summary>
    /// Windows API calls of the configuration window and its host (user32, netapi32).
    /// </summary>
    internal static class NativeMethods
    {
        public const int SW_HIDE = 0;

        public enum NetJoinStatus
        {
            NetSetupUnknownStatus = 0,
            NetSetupUnjoined,
            NetSetupWorkgroupName,
            NetSetupDomainName
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns 0 on success; the domain buffer it allocates must be freed with
        /// NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        public static extern int NetGetJoinInformation(string server, out IntPtr domain, out NetJoinStatus status);

        [DllImport("netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr buffer);
    }
}
