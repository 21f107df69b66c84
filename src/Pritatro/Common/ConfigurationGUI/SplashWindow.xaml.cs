/*
 * Splash window for either host type: it builds a LoadingInfo as its data context and picks the
 * background image from the host type and PAC type.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.ConfigurationGUI
{
    public partial class SplashWindow : Window
    {
        private const string SplashDp = "rm-dp-splash.png";
        private const string SplashDpPbb = "rm-dp-pbb-splash.png";
        private const string SplashJp = "rm-jp-splash.png";
        
        public const int SHOW_TIME = 3000;

        public SplashWindow(ServerHostType type, PACType pac, string version, string copyright)
        {
            InitializeComponent();
            LoadingInfo = new LoadingInfo(type, version, copyright);
            SplashCanvas.DataContext = LoadingInfo;
            SplashImage.Source = new BitmapImage(new Uri(GetSplashUri(type, pac), UriKind.Relative));
        }

        /// <summary>
        /// DpMonitor with PACType.Moto_PbbDpm gives the pbb image, any other DpMonitor gives the dp
        /// image, and every other host type gives the jp image.
        /// </summary>
        private static string GetSplashUri(ServerHostType type, PACType pac)
        {
            if (type == ServerHostType.DpMonitor)
            {
                if (pac != PACType.Moto_PbbDpm)
                {
                    return SplashDp;
                }

                return SplashDpPbb;
            }

            return SplashJp;
        }

        public LoadingInfo LoadingInfo { get; }

        /// <summary>
        /// A click hides rather than closes the window, so SplashScreenHelper can still show it
        /// again or close it.
        /// </summary>
        private void Window_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Hide();
        }
    }
}
