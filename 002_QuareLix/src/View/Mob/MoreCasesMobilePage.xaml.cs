/*
 * Builds a mobile page whose controls bind to a view model it creates itself, and passes the data
 * bound to each tapped view on to that view model.
 */
using System;

using Xamarin.Forms;
using QuareLix.Utils;
using QuareLix.ViewModel.Mob;

namespace QuareLix.View.Mob
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class MoreCasesMobilePage : BaseContentPage
	{
        MoreCasesMobileViewModel mViewModelCasted { get { return _viewModel as MoreCasesMobileViewModel; } }

		public MoreCasesMobilePage () : base (null, false) 
		{
			InitializeComponent();

            // This is set after InitializeComponent, so the XAML bindings resolve against this
            // view model once BindingContext is assigned.
            _viewModel = new MoreCasesMobileViewModel();
            BindingContext = _viewModel;
            
            Title = StringUtil.FirstLetterToUpper(Str.vCaseTitleText.Value());

            SetPageColors();
        }

        void vCasesList_ItemTapped(object sender, EventArgs e)
        {
            // TileTapped receives the BindingContext of the view that raised the tap, not the view
            // itself.
            mViewModelCasted.TileTapped((sender as Xamarin.Forms.View).BindingContext);
        }
	}
}
