// Stand-in for the maker's button grid control (Verion.Presentation.View.Layout.Wpf.Controls),
// which can't be had.
using System.Windows.Controls;

namespace Verion.Presentation.View.Layout.Wpf.Controls
{
    public partial class GridView : ItemsControl
    {
        public GridView()
        {
            InitializeComponent();
        }
    }
}
