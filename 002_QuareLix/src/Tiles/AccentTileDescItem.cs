/*
 * Tile with TileBase entries, plus an accent title and its description text.
 */
namespace QuareLix.Tiles
{
    public class AccentTileDescItem : ItemTile<TileBase>
    {
        public string AccentTileTitle { get; set; }
        public string AccentTileTitleDesc { get; set; }
    }
}
