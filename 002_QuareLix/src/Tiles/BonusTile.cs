/*
 * Bonus tile that adds one end-date entry only when date is not null, empty or whitespace.
 */
namespace QuareLix.Tiles
{
    public class BonusTile : ItemTile<TileWithCommand>
    {
        public BonusTile(string title, string date)
        {
            Title = title;
            if (!string.IsNullOrWhiteSpace(date))
            {
                var tile = new TileWithCommand(Str.TPMBonusEndDate.Value(), date);
                Entries.Add(tile);
            }
        }
    }
}
