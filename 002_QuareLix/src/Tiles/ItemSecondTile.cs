/*
 * Titled list of TileBase entries. IsEntriesVisible is true when Entries holds any item.
 */
using System.Linq;

namespace QuareLix.Tiles
{
    public class ItemSecondTile : ItemTile<TileBase> 
    {
        public bool IsEntriesVisible => Entries.Any();

        public ItemSecondTile(string title = null)
        {
            Title = title;
        }
    }
}
