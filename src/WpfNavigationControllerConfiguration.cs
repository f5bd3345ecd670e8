/*
 * A fixed navigation window setup: 1000 by 700, exclusive, with the navigation UI shown
 * automatically.
 */
using System.Windows.Navigation;
using Verion.Presentation.View.Wpf;

namespace ExemploSeletorLC
{
    internal class WpfNavigationControllerConfiguration : NavigationControllerConfiguration
    {
        public double Height => 700;
        public double Width => 1000;
        public bool IsExclusive => true;
        public NavigationUIVisibility NavigationUIVisibility => NavigationUIVisibility.Automatic;
    }
}
