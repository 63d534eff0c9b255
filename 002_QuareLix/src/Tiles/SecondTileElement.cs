/*
 * Titled TileBase list with a Description. The parameterless constructor leaves Title and
 * Description null.
 */
namespace QuareLix.Tiles
{
    public class SecondTileElement : ItemTile<TileBase>
    {
        public string Description { get; set; }

        public SecondTileElement() { }
        public SecondTileElement(string title, string description)
        {
            Title = title;
            Description = description;
        }

    }
}
