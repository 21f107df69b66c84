using System.Windows;
using System.Windows.Controls;

namespace Pritatro.Common.ConfigurationGUI.UserControl
{
    /// <summary>
    /// Busy indicator of the splash window: a running bar between Start and Stop, hidden
    /// otherwise.
    /// </summary>
    public class ProgressIndicator : ProgressBar
    {
        public ProgressIndicator()
        {
            Width = 120;
            Height = 6;
            Visibility = Visibility.Collapsed;
        }

        public void Start()
        {
            IsIndeterminate = true;
            Visibility = Visibility.Visible;
        }

        public void Stop()
        {
            IsIndeterminate = false;
            Visibility = Visibility.Collapsed;
        }
    }
}
