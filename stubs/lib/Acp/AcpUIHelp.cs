// Stand-in for the outside help viewer AcpUI.Help.Utility, written from its caller
// ConfigView.xaml.cs (F1). There is no help viewer here: it opens and logs nothing.
using System.Windows.Media;

namespace AcpUI.Help
{
    public static class Utility
    {
        public static void DisplayCPSHelp(string htmlPath, string title, ImageSource icon)
        {
        }
    }
}
