// From OneClickOfferPreretentionPage.5.xaml.cs (first commit; now
// OneClickOfferPreretentionPage.CustomerDataItemTemplate.cs), unchanged; left out of the build: a second
// FindResource with the same parameters as OneClickOfferPreretentionPage.Layout.cs's, the one built.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickPreretentionOfferPage : BaseContentPage
    {
        /// <summary>
        /// Page resources win over application ones; a key missing from both falls to the
        /// application indexer, unhandled here.
        /// </summary>
        private object FindResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
