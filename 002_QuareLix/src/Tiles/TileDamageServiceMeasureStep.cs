/*
 * Plain record of a measure step's Id, Name and Description.
 */
namespace QuareLix.Tiles
{
    public class TileDamageServiceMeasureStep
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
