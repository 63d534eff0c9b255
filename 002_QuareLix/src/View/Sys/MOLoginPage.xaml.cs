/*
 * Code-behind for a login page that offers full login (login and password) and quick login (number
 * and SMS code). The constructor creates the view model, makes it the binding context and hands it
 * a callback that removes focus from all four entry boxes. Prepare sets the title from the
 * LoginBundle's login type, and the appearing and disappearing handlers switch tab stops on and
 * off. The Completed handlers of the entries run the matching view model command only while the
 * view model's enabling flag is set.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.System;
using QuareLix.Controls;
using QuareLix.Services;
using QuareLix.Navigation.Bundle;
using QuareLix.DataModel;

namespace QuareLix.View.Sys
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOLoginPage : BaseContentPage
	{

        /// <summary>
        /// Re-casts the base _viewModel on every read, so it is null if _viewModel holds any other
        /// type.
        /// </summary>
        private MOLoginPageViewModel mViewModelCasted
        {
            get { return _viewModel as MOLoginPageViewModel; }
        }

        //CONSTRUCT
        public MOLoginPage() : base(null, true)
		{
            InitializeComponent();

            _viewModel = new MOLoginPageViewModel();
            BindingContext = _viewModel;
            SetPageColors();

            // Lets the view model clear focus from every entry without holding references to the
            // controls.
            mViewModelCasted.UnfocusControls = () =>
            {
                xBoxLogin.EntryControl.Unfocus();
                xBoxNumber.EntryControl.Unfocus();
                xBoxPass.EntryControl.Unfocus();
                xBoxSMS.EntryControl.Unfocus();
            };
        }

        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);

            LoginBundle loginBundle = bundle as LoginBundle;

            // A null bundle, or one that is not a LoginBundle, leaves the title unchanged.
            if (loginBundle == null)
            {
                return;
            }

            // WELCOME keeps the current title, DEMO gets the demo login text, and any other type
            // gets the full login text.
            if (loginBundle.LoginType != LoginScreenType.WELCOME)
            {
                Title = loginBundle.LoginType == LoginScreenType.DEMO ? Str.vLPDemoLogin.Value() : Str.vLPFullLogin.Value();
            }
        }
		

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Tab stops are on only while the page is shown and are switched off again in
            // OnDisappearing. A null SetTabStop is skipped.
            xBoxLogin.EntryControl.SetTabStop?.Invoke(true);
            xBoxNumber.EntryControl.SetTabStop?.Invoke(true);
            xBoxPass.EntryControl.SetTabStop?.Invoke(true);
            xBoxSMS.EntryControl.SetTabStop?.Invoke(true);
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            xBoxLogin.EntryControl.SetTabStop?.Invoke(false);
            xBoxNumber.EntryControl.SetTabStop?.Invoke(false);
            xBoxPass.EntryControl.SetTabStop?.Invoke(false);
            xBoxSMS.EntryControl.SetTabStop?.Invoke(false);
        }



        public override ToolbarStyle GetToolbarStyle()
        {
            return ToolbarStyle.Transparent;
        }
        
        

        /// <summary>
        /// The label and the checkbox both flip the same flag, so either tap toggles remember-me.
        /// </summary>
        void RemindMe_Tapped(object sender, System.EventArgs e)
        {
            mViewModelCasted.bIsRememberMe = !mViewModelCasted.bIsRememberMe;
        }


        void CheckRememberMe_Tapped(object sender, System.EventArgs e)
        {
            mViewModelCasted.bIsRememberMe = !mViewModelCasted.bIsRememberMe;
        }


        void OnRememberMeStateChanged(bool val)
        {
            _analyticsService.TrackAction("Click", "Login", "pełne logownie zapamietaj");
        }

        
        /// <summary>
        /// The login and number boxes depend on bIsInsertLoginEnabled, while the password and SMS
        /// boxes depend on bIsInsertPasswordEnabled.
        /// </summary>
        void OnBoxLoginCompleted(object sender, System.EventArgs e)
        {
            if (mViewModelCasted.bIsInsertLoginEnabled)
            {
                mViewModelCasted.FullLoginUserComfirmCmd.Execute(null);
            }
        }

        void OnBoxNumberCompleted(object sender, System.EventArgs e)
        {
            if(mViewModelCasted.bIsInsertLoginEnabled)
            {
                mViewModelCasted.QuickLoginNumberComfirmCmd.Execute(null);
            }
        }

        void OnBoxPassCompleted(object sender, System.EventArgs e)
        {
            if(mViewModelCasted.bIsInsertPasswordEnabled)
            {
                mViewModelCasted.FullLoginPassComfirmCmd.Execute(null);
            }
        }

        void OnBoxSMSCompleted(object sender, System.EventArgs e)
        {
            if(mViewModelCasted.bIsInsertPasswordEnabled)
            {
                mViewModelCasted.QuickLoginCodeComfirmCmd.Execute(null);
            }
        }
    }
}
