/*
 * Chooses an e-invoice view model from the active user's type, binds it as the page's binding
 * context, and registers the portal and email radio buttons with its radio group. Email field
 * edits, email entry completion and the refresh button are all forwarded to that view model.
 */
using System;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;
using QuareLix.Controls;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.View.CommonPages
{
	public partial class EInvoicePage : BaseContentPage
	{
		/// <summary>
		/// Hides the base member with a cast view; it yields null when the view model is not an
		/// EInvoiceCommonViewModel.
		/// </summary>
		new EInvoiceCommonViewModel _viewModelCasted =>
			_viewModel as EInvoiceCommonViewModel;

		public EInvoicePage() : base()
		{
			InitializeComponent();
		    GaViewName = "E-faktura";
			// Must run before the radio registration below, which reads the view model assigned
			// here.
			InitViewmodel();
			Title = Str.PageEInvoiceTitle.Value();
			SetPageColors();
            _viewModelCasted.RadioGroup.Add(EInvoiceRadioType.Portal, RadioButtonPortal);
            _viewModelCasted.RadioGroup.Add(EInvoiceRadioType.Email, RadioButtonMail);
		}

		void InitViewmodel()
		{
			var user = _userManager.ActiveUser;
			if (user == null) return;
            // FIX users and users with mIsMagnum set get the fixed view model; every other user
            // gets the mobile one.
            if (user.mUserType == DataModel.UserLayer.UserType.FIX || user.mIsMagnum)
		    {
		        var viewModel = new EInvoiceFixViewModel();
                _viewModel = viewModel;
		    }
		    else
		    {
                var viewModel = new EInvoiceMobViewModel();
                _viewModel = viewModel;
		    }

            BindingContext = _viewModel;
		}

        void OnEmailFieldTextChanged(Object sender, EventArgs e)
        {
            _viewModelCasted.OnEmailFieldTextChanged();
        }

        void OnEmailFieldCompleted(Object sender, EventArgs e)
        {
            _viewModelCasted.EinvoiceCommand.Execute(null);
        }

        protected override void OnRefreshPressed() {
            _viewModelCasted.Action();
        }
	}
}
