/*
 * Borderless message dialog that the user moves by dragging its title text and dismisses with OK.
 */
using System.Windows;
using System.Windows.Input;

namespace Pritatro.Common.ConfigurationGUI.Xaml
{
    public partial class Dialog
    {
        public Dialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DragMove lets the user drag the window by this text, which stands in for a title bar.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
