/*
 * Yes/no dialog whose message is set in the constructor and whose answer is reported through
 * DialogResult.
 */
using System.Windows;
using System.Windows.Input;

namespace Pritatro.Common.ConfigurationGUI.Xaml
{
    public partial class DialogEx
    {
        public DialogEx(string text)
        {
            InitializeComponent();
            InfoMessage = text;
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult makes ShowDialog return true here and false for No.
            DialogResult = true;
            Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Reads and writes the InfoMsg text block directly, so the message shown and the property
        /// are always the same.
        /// </summary>
        public string InfoMessage
        {
            get { return InfoMsg.Text; }
            set { InfoMsg.Text = value; }
        }
    }
}
