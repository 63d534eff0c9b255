/*
 * Code-behind for a page that creates its own view model, binds to it, sets a capitalized title
 * and hands list taps to the view model.
 */
namespace QuareLix.View.Fix
{
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoreOrdersFixPage : BaseContentPage
    {
        /// <summary>
        /// The "as" cast yields null if _viewModel is not this view model type.
        /// </summary>
        private ViewModel.Fix.MoreOrdersFixPageViewModel mViewModelCasted => _viewModel as ViewModel.Fix.MoreOrdersFixPageViewModel;
        public MoreOrdersFixPage() : base(null, false)
        {
            InitializeComponent();

            // Assigned before BindingContext so bindings resolve against this instance.
            _viewModel = new ViewModel.Fix.MoreOrdersFixPageViewModel();

            BindingContext = _viewModel;

            Title = Utils.StringUtil.FirstLetterToUpper(Str.vOrdersPFTitleText.Value());

            SetPageColors();
        }

        private void vOrdersList_ItemTapped(object sender, EventArgs e)
        {
            // Passes the tapped element's BindingContext, which is the data item it shows, to the
            // view model.
            mViewModelCasted.TileTapped((sender as View).BindingContext);
        }
    }
}
