/*
 * Bindable service row built from a GetProductData.Product. The name, and the description passed
 * through StripHTML, both go through FirstLetterToUpper, and the product status picks one of three
 * icon names for Status. The product is kept in ProductItem.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Mvvm;
using QuareLix.Utils;
using System.Windows.Input;

namespace QuareLix.Tiles
{
    public class ServiceTile : BindableBase
    {
        private const string ON = "ikona_uslga_wlaczona";
        private const string OFF = "ikona_uslga_wylaczaona";
        private const string WAIT = "ikona_uslga_czeka";

        public string Title { get; set; }
        public string Status { get; set; }
        public string Desc { get; set; }
        public string Value { get; set; }
        public GetProductData.Product ProductItem { get; set; }

        public ICommand ShowDetailsCommand { get; set; }
        public bool IsLast { get; set; }

        public ServiceTile(GetProductData.Product product)
        {
            Title = product.mName.FirstLetterToUpper();

            Desc = product.mDescription.StripHTML().FirstLetterToUpper();
            if (product.mAmmount.HasValue)
            {
                // Value stays null when mAmmount is empty. Otherwise it is the amount, a space,
                // then the PlnLabel text, e.g. "25 " plus that label.
                Value = string.Format("{0} {1}", product.mAmmount, Str.PlnLabel.Value());
            }

            // Status a maps to ON, d maps to OFF, and any other status maps to WAIT.
            switch (product.mCurrentStatus)
            {
                case productStatus.a:
                    Status = ON;
                    break;
                case productStatus.d:
                    Status = OFF;
                    break;
                default:
                    Status = WAIT;
                    break;
            }
            ProductItem = product;
        }


    }
}
