/*
 * Bindable titled tile whose Entries list of T starts empty.
 */
using QuareLix.Mvvm;
using System.Collections.Generic;

namespace QuareLix.Tiles
{
    public class ItemTile<T> : BindableBase
    {
        public string Title { get; set; }
        public List<T> Entries { get; set; } = new List<T>();
    }
}
