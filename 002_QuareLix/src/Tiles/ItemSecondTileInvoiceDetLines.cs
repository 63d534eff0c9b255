/*
 * ItemSecondTile extended with a UserAvatar image, a TariffPlanName and a TapCommand. The optional
 * title becomes Title.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class ItemSecondTileInvoiceDetLines : ItemSecondTile
    {
        public ImageSource UserAvatar { get; set; }
        public string TariffPlanName { get; set; }
        public ICommand TapCommand { get; set; }

        public ItemSecondTileInvoiceDetLines(string title = null) : base(title) { }
    }
}
