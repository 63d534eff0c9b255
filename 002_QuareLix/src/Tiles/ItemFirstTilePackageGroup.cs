/*
 * TileBase with a TapCommand added, where the title and desc arguments become Label and Value.
 */
using System.Windows.Input;

namespace QuareLix.Tiles
{
    public class ItemFirstTilePackageGroup : TileBase
    {
        public ICommand TapCommand { get; set; }

        public ItemFirstTilePackageGroup(string title, string desc = "", string textAbove = "") : base(title, desc, textAbove)
        {
        }
    }
}
