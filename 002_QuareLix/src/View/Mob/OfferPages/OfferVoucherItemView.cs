using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    /// <summary>
    /// One voucher row of an offer; its layout is OfferDetailsPage.xaml. A tap on the value goes to
    /// the page's handler.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferVoucherItemView : ContentView
    {
        public OfferVoucherItemView()
        {
            InitializeComponent();
        }

        void OnValueClicked(object sender, EventArgs e)
        {
            Element page = Parent;
            while (page != null && !(page is OfferDetailsPage))
            {
                page = page.Parent;
            }
            (page as OfferDetailsPage)?.OnValueClicked(sender, e);
        }
    }
}
