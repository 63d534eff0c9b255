/*
 * Builds the offers page from its compiled XAML, then creates one OffersMainVM and stores it in
 * the vm field and as the binding source.
 */
using QuareLix.HelperMethods;
using QuareLix.View.MOTemplates;
using QuareLix.View.GenericsAndExtensions;
using SimpleInjector;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModels;
using QuareLix.Models.OtherModels;
using QuareLix.Models;
using QuareLix.HelperMethods.CustomIO;
using FFImageLoading;
using QuareLix.Models.OtherModels.RealmitizationHelper;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OffersMainPage : MOMainPage
	{
        public OffersMainPage()
        {
            InitializeComponent();

            // Assigning one instance to both means the page's code and its XAML bindings read and
            // change the same view-model state.
            this.BindingContext = this.vm = new OffersMainVM();
        }
    }
}
