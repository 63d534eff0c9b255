// From OfferExtraPage.5.xaml.cs (first commit; now OfferExtraPage.VoucherItemTemplate.cs), unchanged;
// left out of the build: a second Translate with the same name and parameters as
// OfferExtraPage.Layout.cs's, which is the one built.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferExtraPage : BaseContentPage
    {
        /// <summary>
        /// Runs the translate markup extension outside XAML; it is given no service provider, so it
        /// must resolve the text from the key alone.
        /// </summary>
        private static string Translate(string text)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = text }).ProvideValue(null);
        }
    }
}
