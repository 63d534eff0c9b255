/*
 * TileBase with a Color and its own ObservableCollection of entries. IsEntriesVisible reads
 * Entries each time and is not raised when items are added.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class TileWithColor : TileBase
    {
        public Color Color { get; set; }
        public bool IsEntriesVisible => Entries.Any();

        public ObservableCollection<TileBase> Entries { get; set; } = new ObservableCollection<TileBase>();

        public TileWithColor() : base() { }
        public TileWithColor(string label, string value, Color color)
        {
            Label = label;
            Value = value;
            Color = color;
        }
    }
}
