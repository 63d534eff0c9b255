/*
 * Tab bar tile that has BaseActiveTile's Title, IsActive and tap behaviour.
 */
namespace QuareLix.Tiles
{
    public class TabBarScrollTile : BaseActiveTile { }
}
