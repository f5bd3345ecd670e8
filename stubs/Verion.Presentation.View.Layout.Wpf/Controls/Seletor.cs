// Stand-in for the maker's selector control (Verion.Presentation.View.Layout.Wpf.Controls), which
// can't be had.
using System.Windows.Controls;

namespace Verion.Presentation.View.Layout.Wpf.Controls
{
    public class Seletor : UserControl
    {
    }
}
