using System;
using System.IO;
using System.Runtime.CompilerServices;
using Pritatro.Common.CommonLog;
using Pritatro.Common.JPDP_Resources;

namespace Pritatro.Common.ConfigurationGUI
{
    /// <summary>
    /// Message boxes and the CPS path picker of the configuration window. On Windows they are WPF
    /// dialogs. Elsewhere no window can be shown (WPF is Windows-only), so the text goes to the
    /// console and the log, and a question is answered No.
    /// </summary>
    public static class Common
    {
        private static bool CanShowWindow => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static void ShowError(string message)
        {
            if (CanShowWindow)
            {
                ShowBox(message, RMDeviceMontior.MessageCaption, false, ErrorImage);
                return;
            }
            Write(message, LogLevel.Error);
        }

        public static void ShowWarning(string message)
        {
            ShowWarning(message, System.Windows.Forms.MessageBoxButtons.OK);
        }

        /// <summary>
        /// Returns true when the user answers OK or Yes.
        /// </summary>
        public static bool ShowWarning(string message, System.Windows.Forms.MessageBoxButtons buttons)
        {
            if (CanShowWindow)
            {
                bool yesNo = buttons == System.Windows.Forms.MessageBoxButtons.YesNo;
                return ShowBox(message, RMDeviceMontior.WarningTitle, yesNo, WarningImage);
            }
            Write(message, LogLevel.Warning);
            return buttons == System.Windows.Forms.MessageBoxButtons.OK;
        }

        public static void ShowMessage(string message, string caption)
        {
            if (CanShowWindow)
            {
                ShowBox(message, caption, false, InformationImage);
                return;
            }
            Write(caption + ": " + message, LogLevel.Info);
        }

        /// <summary>
        /// Lets the user pick the programming tool's exe, starting in the folder of the current
        /// path. The path is left as it is when nothing is picked.
        /// </summary>
        public static void CpsPathSelect(ref string path)
        {
            if (!CanShowWindow)
            {
                Write("The CPS path can only be picked in the window; it stays " + path, LogLevel.Warning);
                return;
            }
            string picked = PickExe(path);
            if (!string.IsNullOrEmpty(picked))
            {
                path = picked;
            }
        }

        private static void Write(string message, LogLevel level)
        {
            Console.Error.WriteLine(message);
            Pritatro.Common.CommonLog.CommonLog.Instance.Loging(message, level);
        }

        // The WPF calls are kept in methods of their own whose signatures hold no WPF type, so
        // that a runtime without WPF never loads it. The images are System.Windows.MessageBoxImage
        // values.
        private const int ErrorImage = 16;
        private const int WarningImage = 48;
        private const int InformationImage = 64;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShowBox(string message, string caption, bool yesNo, int image)
        {
            var button = yesNo ? System.Windows.MessageBoxButton.YesNo : System.Windows.MessageBoxButton.OK;
            var result = System.Windows.MessageBox.Show(message, caption, button, (System.Windows.MessageBoxImage)image);
            return result == System.Windows.MessageBoxResult.OK || result == System.Windows.MessageBoxResult.Yes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string PickExe(string path)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "*.exe|*.exe", CheckFileExists = true };
            if (!string.IsNullOrEmpty(path) && Directory.Exists(Path.GetDirectoryName(path)))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(path);
            }
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
