/*
 * Account-recharge page: builds its view model, binds the page title to it, and registers the API
 * and web radio controls with the view model's radio group, keyed by recharge type. User actions
 * (recharge, contact choice) are passed straight to the view model.
 */
using System;
using Xamarin.Forms;
using QuareLix.Controls;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms.Xaml;
using QuareLix.Utils.Interfaces;

namespace QuareLix.View.Mob {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RechargeUserAccountChargeMobPage : BaseContentPage {

        /// <summary>
        /// Yields null whenever _viewModel holds a different type.
        /// </summary>
        RechargeUserAccountChargeMobViewModel mViewModelCasted => _viewModel as RechargeUserAccountChargeMobViewModel;

        public RechargeUserAccountChargeMobPage() : base (null, true) {
            InitializeComponent ();

            GaViewName = "Doładuj konto";
			_viewModel = new RechargeUserAccountChargeMobViewModel ();
			BindingContext = _viewModel;

            // Title is read one-way from the view model's bRechargesPageTitle.
            SetBinding(TitleProperty, new Binding("bRechargesPageTitle", BindingMode.OneWay));

            SetPageColors();
            
            if (mViewModelCasted != null) {
                // Each entry pairs a RechargeType with its radio control and label views.
                mViewModelCasted.RadioGroup.Add (RechargeType.Api, vRadioApi, vRadioApiLabels);
                mViewModelCasted.RadioGroup.Add (RechargeType.Web, vRadioWeb, vRadioWebLabels);
            }
        }

        /// <summary>
        /// Being async void, callers cannot await completion.
        /// </summary>
        public async void Recharge () {
            await mViewModelCasted.Recharge (true);
        }

        private void OnContactChosen (object sender, ContactModel model) {
            mViewModelCasted.OnContactChosen (model);
        }
    }
}
