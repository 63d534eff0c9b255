/*
 * Plain voucher row with a date text, a Value and flags for which form the value takes. Both typed
 * commands receive a VoucherTile as their parameter.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Enums;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class VoucherTile
    {
        public Command<VoucherTile> LinkVoucherButtonTappedCommand { get; set; }
        public Command<VoucherTile> CallAnticostButtonTappedCommand { get; set; }

        public string VoucherDateDesc { get; set; }
        public string Value { get; set; }
        public bool IsChar { get; set; }
        public bool IsQRCode { get; set; }
        public bool IsLink { get; set; }
        public bool IsBarcode { get; set; }
        public bool IsAnticost { get; set; }
    }
}
