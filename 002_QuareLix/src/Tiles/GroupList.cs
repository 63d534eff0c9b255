/*
 * Observable collection tagged with a group Key. The constructor fills the inner Items list
 * directly, so no collection change events fire while it loads.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuareLix.Tiles
{
    public class GroupList<K, T> : ObservableCollection<T>
    {
        public K Key { get; private set; }
        public bool ShowSeparatorTitle { get; set; }

        public GroupList(K key, IEnumerable<T> items)
        {
            Key = key;
            foreach (var item in items)
                Items.Add(item);
        }
    }
}
