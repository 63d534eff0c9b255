/*
 * Test page that creates its own fake-data view model, binds to it and hands each picker choice to
 * that view model to save.
 */
using QuareLix.Utils;
using QuareLix.ViewModel.System.TestViewModels;
using System;

namespace QuareLix.View.Sys.TestPages
{
    public partial class DynamicFakeDataPage : BaseContentPage
    {
        private DynamicFakeDataViewModel mViewModelCasted => _viewModel as DynamicFakeDataViewModel;

        public DynamicFakeDataPage() : base(null, false)
	{
		InitializeComponent();
		_viewModel = new DynamicFakeDataViewModel();
		BindingContext = _viewModel;

		Title = "Fake data";
		SetPageColors();
	}

	private void OnPickerItemChosen(object sender, System.EventArgs e)
	{
		Log.d(this, "Chosen " + sender);
		// Passes the raising control itself, not a chosen value, so the view model must read the
		// selection from it.
		mViewModelCasted.SaveFakeData(sender);
	}
    }
}
