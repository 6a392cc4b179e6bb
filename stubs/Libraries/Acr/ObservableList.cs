// Stand-in for Acr.Collections' ObservableList<T> (the Acr.Collections package is not served here).
// Written from this repository's callers: a list that raises CollectionChanged as items are added,
// removed, inserted or replaced, built empty or from a sequence.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Acr.Collections
{
    public class ObservableList<T> : ObservableCollection<T>
    {
        public ObservableList()
        {
        }

        public ObservableList(IEnumerable<T> items) : base(items)
        {
        }
    }
}
