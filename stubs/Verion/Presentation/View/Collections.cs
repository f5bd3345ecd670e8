// Stand-in for the maker's observable collection (Verion.Presentation.View.Collections), which
// can't be had.
using System.Collections.ObjectModel;

namespace Verion.Presentation.View.Collections
{
    public class SimpleObservableRangeCollection<T> : ObservableCollection<T>
    {
    }
}
