/*
 * Groups VoucherTile rows under one VoucherId with a shared IsLink flag.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using System.Collections.ObjectModel;

namespace QuareLix.Tiles
{
    public class VoucherTilesList
    {
        public ObservableCollection<VoucherTile> Vouchers { get; set; }
        public bool IsLink { get; set; }
        public int VoucherId { get; set; }
    }
}
