/*
 * Tile for one OrderDetails. Title is its Date text and HasTitleShowMore starts true. The single
 * entry pairs the vCaseDescriptionFix label with mState passed through FirstLetterToUpper.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Utils;

namespace QuareLix.Tiles
{
    public class SecondTitleFix : ItemTile<TileBase>
    {
        public bool HasTitleShowMore { get; set; }
        public OrderDetails OrderDetail { get; set; }

        public SecondTitleFix(OrderDetails order)
        {
            Title = order.Date;
            OrderDetail = order;
            HasTitleShowMore = true;
            Entries.Add(new TileBase(Str.vCaseDescriptionFix.Value(), order.mState.FirstLetterToUpper(), ""));
        }
    }
}
