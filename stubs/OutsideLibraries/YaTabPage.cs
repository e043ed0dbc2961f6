// STAND-IN for GrayIris.Utilities.UI.Controls (a tab-control library that cannot be had here):
// its tab page, as a plain Windows Forms tab page that the program's PageNavigator holds.
namespace GrayIris.Utilities.UI.Controls
{
    public class YaTabPage : System.Windows.Forms.TabPage
    {
    }
}
