/*
 * Picks an icon name for a product id by looking for any known code contained in the id, and falls
 * back on the user type when none is found.
 */
using QuareLix.DataModel.UserLayer;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.Utils
{
    internal class ProductImageUtils
    {
        //Dictionary "mapping" the product ids with an icon
        private static readonly Dictionary<string, string> DictionaryType = new Dictionary
            <string, string>()
        {
            {"VID", "icon_hod_tv"},
            {"PSTN", "icon_hod_tel"},
            {"NEO", "icon_hod_neo"},
            {"VOIP", "icon_hod_voip"},
            {"IDSL", "icon_hod_neo"} //Using the same image as NEO for IDSL
        };

        public static string GetImageForProduct(string productID, UserType user)
        {
            string icon = null;

            // "XVOIP1" gives icon_hod_voip. With a null id the ?. call yields null, which is not
            // true, so nothing matches. With no match, FirstOrDefault returns a default pair whose
            // Value is null.
            icon = DictionaryType.FirstOrDefault(p => productID?.Contains(p.Key) == true).Value;

            if (icon == null)
            {
                // Mobile users get generic_avatar_icon, and all other users get icon_hod_tel.
                icon = (user == UserType.MOBILE) ? "generic_avatar_icon" : "icon_hod_tel";
            }


            return icon;
        }
    }
}
