// Stand-in for the Syncfusion button: a plain WPF button.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ButtonAdv : Button
    {
    }
}
