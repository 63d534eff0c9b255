// From OfferForYouPage.3.xaml.cs (first commit; now OfferForYouPage.ItemViews.cs), unchanged; left out
// of the build: a XAML loader nothing calls; the page has no XAML, its layout is built in code
// (OfferForYouPage.Layout.cs), which sets these fields.
namespace QuareLix.View.Mob.OfferPages
{
    using FFImageLoading.Forms;
    using QuareLix.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class OfferForYouPage : BaseContentPage
    {
        /// <summary>
        /// Populates the named fields from the XAML; the FindByName calls return null unless the
        /// XAML has been loaded first.
        /// </summary>
        void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(OfferForYouPage));
            vGridWithSpecialValues = this.FindByName<Grid>("vGridWithSpecialValues");
            vTerminalStackLayout = this.FindByName<StackLayout>("vTerminalStackLayout");
            vMonthlyPaymentStackLayout = this.FindByName<StackLayout>("vMonthlyPaymentStackLayout");
            vLoyaltyStackLayout = this.FindByName<StackLayout>("vLoyaltyStackLayout");
        }
    }
}
