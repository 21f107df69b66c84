// Stand-in for the outside control RMButton (Pritatro.CommonCPS.RadioManagement.CommonControls),
// written from its callers Xaml/Dialog.xaml and DialogEx.xaml: a push button with Content,
// Click and a name. Here it is a plain WPF Button with the dialogs' button size.
using System.Windows;
using System.Windows.Controls;

namespace Pritatro.CommonCPS.RadioManagement.CommonControls
{
    public class RMButton : Button
    {
        public RMButton()
        {
            MinWidth = 75;
            Margin = new Thickness(4);
        }
    }
}
