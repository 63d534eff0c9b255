/*
 * Carousel tile that has BaseActiveTile's Title, IsActive and tap behaviour.
 */
namespace QuareLix.Tiles
{
    public class CarouselTile : BaseActiveTile { }
}
