/*
 * Plain holder for a Code string and an IsOffer flag.
 */
namespace QuareLix.Tiles
{
    public class CodeTile
    {
        public bool IsOffer { get; set; }
        public string Code { get; set; }
    }
}
