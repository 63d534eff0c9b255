/*
 * Mobile page for a package group's details: the constructor creates and binds its view model, and
 * Prepare later sets the title from a navigation bundle.
 */
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PackageDetailsPageMobile : BaseContentPage
    {
        /// <summary>
        /// Yields null if _viewModel is not a PackageDetailsMobileViewModel.
        /// </summary>
        private PackageDetailsMobileViewModel _viewModelCasted => _viewModel as PackageDetailsMobileViewModel;

        public PackageDetailsPageMobile() : base(null, false)
        {
            InitializeComponent();
            GaViewName = "Zużycie - {0}";
            _viewModel = new PackageDetailsMobileViewModel();
            // Binds only after _viewModel is assigned, so bindings resolve against it.
            this.BindingContext = _viewModel;
            SetPageColors();
        }

        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);
            PackageGroupBundle casted = bundle as PackageGroupBundle;
            // Bundles of any other type leave the title unchanged.
            if (casted == null)
            {
                return;
            }
            // For example, a group titled "gas" gets the page title "Gas".
            this.Title = StringUtil.FirstLetterToUpper(casted.PackageGroupData.mTitle);
        }
    }
}
