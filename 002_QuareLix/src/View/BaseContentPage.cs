/*
 * Base class for the app's content pages that ties a templated page shell to a view model held in
 * _viewModel. The constructor resolves services, applies the control template chosen by
 * RequestedControlTemplate and scans its first layout, wiring each known control (toolbar,
 * snackbar, right panel and overlay, FAB, throbber, error tile, auto-login tile, content
 * presenter) to commands that forward to the view model. OnAppearing refreshes colours, subscribes
 * to theme changes, gives the view model its navigation service and snackbar delegates, and passes
 * the navigation parameters to it only on the first appearance; OnDisappearing undoes the
 * subscription. Back presses first collapse an expanded FAB, then go either to the view model's
 * hook or to HandleBackPressInternal. Subclasses assign _viewModel; the toolbar, FAB and
 * right-panel handlers assume it is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuareLix.ViewModel;
using QuareLix.View.PageTemplates;
using Xamarin.Forms.Xaml;
using QuareLix.Utils;
using Rg.Plugins.Popup.Pages;
using QuareLix.DataModel;
using QuareLix.DataModel.UserLayer;
using QuareLix.DataModel.Api;
using QuareLix.Navigation.Bundle;
using QuareLix.Navigation;
using QuareLix.View.MOTemplates;
using QuareLix.Controls;
using QuareLix.View.CommonPages;
using QuareLix.View.Sys;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.CommonModel;
using Plugin.Geolocator.Abstractions;
using Plugin.Geolocator;
using QuareLix.Controls.MOControls;
using QuareLix.Utils.Converters;
using QuareLix.Tiles;
using QuareLix.Utils.Interfaces;
using DLToolkit.Forms.Controls;
using Plugin.Settings;
using System.Net.Http;
using QuareLix.Services;

namespace QuareLix.View
{
    public class BaseContentPage : ContentPage, IBasePage, IDetachAwareView
    {
        #region Props

        /// <summary>
        /// Nazwa widoku (strony) na potrzeby GA
        /// </summary>
        protected string GaViewName { get; set; }

        /// <summary>
        /// Always overwritten by the constructor argument, which defaults to false, so this
        /// initializer never takes effect; read through GetBackButtonOverride to choose which
        /// back-press path OnBackButtonPressed takes.
        /// </summary>
        bool _isBackButtonOverride = true; // else Android back pressed twice
        /// <summary>
        /// Assigned in OnTemplatedControlFound when the template contains an MOToolbar; stays null
        /// otherwise.
        /// </summary>
        MOToolbar _toolbar;

        Color _barBackgroundColor = Color.White;
        /// <summary>
        /// Raises PropertyChanged only when the colour actually changes; SetPageColors copies it
        /// from the view model, and it is passed to App.SetStatusStyle on appearing and on theme
        /// change.
        /// </summary>
        public Color BarBackgroundColor
        {
            set
            {
                if (value != _barBackgroundColor)
                {
                    _barBackgroundColor = value;
                    OnPropertyChanged("BarBackgroundColor");
                }
            }
            get { return _barBackgroundColor; }
        }

        Color _barTextColor = Color.Black;
        public Color BarTextColor
        {
            set
            {
                if (value != _barTextColor)
                {
                    _barTextColor = value;
                    OnPropertyChanged("BarTextColor");
                }
            }
            get { return _barTextColor; }
        }

        protected IUserManager _userManager;
        protected IApiInterface _apiInterface;
        protected IAnalyticsService _analyticsService;

        /// <summary>
        /// False until the first OnAppearing gets past its view-model step; from then on every
        /// appearance counts as a return, so the GA view is not sent again and the view model
        /// receives true from SetIsBack.
        /// </summary>
        bool _isBack = false;
        protected BaseViewModel _viewModel;
        /// <summary>
        /// Given to the view model's OnAppearing once and then set to null, so a page shown again
        /// from the stack passes null.
        /// </summary>
        protected object _navigationInParams;
        protected MOSnackbar _snackbar;
        protected MOFabView _fab;
        protected MOThrobber _throbber;
        protected StackLayout _rightPanel;
        protected StackLayout _rightPanelOverlay;
        /// <summary>
        /// Must be true for SetRightPanelContent to add anything and for OnAppearing to position
        /// the panel.
        /// </summary>
        public bool HasRightPanel { get; set; } = false;
        public bool HasBottomPanel { get; set; } = false;

        // Aby wyłączyć wbudowany throbber, trzeba nadpisać tą wartość
        protected virtual bool UsesBuiltInThrobber => true;
        #endregion Props

        #region Constructor

        /// <summary>
        /// Order matters: the template must be assigned before FindTemplatedControls, which reads
        /// the page's InternalChildren built from it. RequestedControlTemplate,
        /// OnTemplatedControlFound and GetToolbarStyle are virtual and run here, before a derived
        /// constructor's body, so overrides cannot rely on fields the subclass sets later,
        /// including _viewModel.
        /// </summary>
        public BaseContentPage(object navigationInParams = null, bool backButtonOverride = false)
        {
            _userManager = Ioc.Resolve<IUserManager>();
            _apiInterface = Ioc.Resolve<IApiInterface>();
            _analyticsService = Ioc.Resolve<IAnalyticsService>();

            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this.On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

            _navigationInParams = navigationInParams;
            _isBackButtonOverride = backButtonOverride;

            // na wszelki wypadek, gdyby ktoś usunął "zewnętrzne" NavigationPage
            NavigationPage.SetHasNavigationBar(this, false);

            // ControlTemplate(Type) creates an instance of the returned type as the page's shell.
            this.ControlTemplate = new ControlTemplate(RequestedControlTemplate());
            FindTemplatedControls();
        }

        #endregion

        #region API calls

        public virtual ToolbarStyle GetToolbarStyle()
        {
            return ToolbarStyle.Default;
        }

        public virtual bool GetBackButtonOverride()
        {
            return _isBackButtonOverride;
        }

        /// <summary>
        /// Wywoływane wprost po stworzeniu strony
        /// </summary>
        /// <param name="bundle"></param>
        public virtual void Prepare(NavigationBundle bundle)
        {
            // Forwarded only when a view model exists; otherwise the bundle is ignored.
            if(this._viewModel != null)
            {
                this._viewModel.Prepare(bundle);
            }
        }

        /// <summary>
        /// Wywoływane gdy aplikacja przechodzi w stan uśpionywania
        /// </summary>
        public virtual void OnAppSleep()
        {
            if (this._viewModel != null)
            {
                this._viewModel.OnAppSleep();
            }
        }

        /// <summary>
        /// Wywoływane gdy aplikacja przechodzi w stan budzenia
        /// </summary>
        public virtual void OnAppResume()
        {
            if (this._viewModel != null)
            {
                this._viewModel.OnAppResume();
            }
        }

        /// <summary>
        /// Wywoływane gdy metoda OnBackButtonPressed() jest wywoływana z zewnątrz
        /// </summary>
        /// <returns></returns>
        public bool CallBackButtonPressed()
        {
            // Makes the protected back-press logic callable from outside, with the same return
            // value.
            return this.OnBackButtonPressed();
        }

        /// <summary>
        /// Wywoływane gdy na stos nawigacji wskoczyła nowa strona
        /// </summary>
        public virtual void OnNewViewOpenedOnStack()
        {
            // Outside iOS, covering this page with a pushed one is forwarded by hand. This also
            // unsubscribes the theme handler and notifies the view model; raised through
            // SendDisappearing, so the platform's own disappearing after the push does not run it
            // a second time.
            if (_viewModel != null && Device.RuntimePlatform != Device.iOS)
            {
                this.SendDisappearing();
            }
        }

        /// <summary>
        /// Wywoływane gdy strona jest odtwarzana ze stosu nawigacji
        /// </summary>
        public virtual void OnViewRestoredFromStack()
        {
            // This mirrors OnNewViewOpenedOnStack. Restoring the page re-runs OnAppearing,
            // including the view-model wiring, with the navigation parameters already cleared;
            // raised through SendAppearing, so the platform's own appearing after the pop does not
            // run it a second time.
            if (_viewModel != null && Device.RuntimePlatform != Device.iOS)
            {
	            this.SendAppearing();
            }
        }

        /// <summary>
        /// The Android branch runs only while the panel is hidden: it sizes the panel to the page
        /// and, within 10, moves it to x = Width (just past the right edge) before showing it, so
        /// the slide starts off-screen. The panel then slides to Width - RIGHT_PANEL_WIDTH while
        /// the overlay fades in, both awaited together; with a page width of 400 and a panel width
        /// of 300 the panel ends at x = 100. Requires _viewModel and _rightPanelOverlay to be set
        /// whenever _rightPanel is.
        /// </summary>
        public async void ShowRightPanel()
        {
            if (_rightPanel != null)
            {
                // Ta linika przenosi panel wstecz o tyle, ile wynosi jego szerokość. Zapobiega to szarpnięciu podczas jego otwierania.
                if (_rightPanel.IsVisible == false && Device.RuntimePlatform == Device.Android)
                {
                    _rightPanel.HeightRequest = this.Height;
                    await _rightPanel.MoTranslateTo(this.Width, 0,10, easing: Easing.SinOut);
                    _rightPanel.IsVisible = true;
                }

                _viewModel.HideFab();

                _rightPanelOverlay.IsVisible = true;
                await Task.WhenAll(new List<Task<bool>> { _rightPanel.MoTranslateTo(this.Width - MOMainPage.RIGHT_PANEL_WIDTH, 0, easing: Easing.SinOut), _rightPanelOverlay.MoFadeTo(Utils.Common.GetResources<double>("ColorThemeOverlayOpacity"), easing: Easing.SinOut) });
                _rightPanel.ForceLayout();
            }
        }

        /// <summary>
        /// Also the overlay's tap command. It slides the panel back to x = Width and fades the
        /// overlay to 0 together, then hides the overlay so it stops catching taps; the panel
        /// itself stays visible but off-screen. Assumes the panel, overlay and view model are set.
        /// </summary>
        public async void HideRightPanel()
        {
            _viewModel.ShowFab();

            await Task.WhenAll(new List<Task<bool>> { _rightPanel.MoTranslateTo(this.Width, 0, easing: Easing.SinOut), _rightPanelOverlay.MoFadeTo(0, easing: Easing.SinOut) });
            _rightPanelOverlay.IsVisible = false;
        }

        /// <summary>
        /// Only the first content is kept: once the panel has a child, later calls return without
        /// replacing it.
        /// </summary>
        public void SetRightPanelContent(Xamarin.Forms.View content)
        {
            if (HasRightPanel == false || _rightPanel == null || _rightPanel.Children.Count > 0)
                return;

            _rightPanel.Children.Add(content);
        }

        /// <summary>
        /// Without a snackbar in the template this does nothing; the duration is passed through
        /// unchanged.
        /// </summary>
        public void ShowSnackBar(string message, Command btnAction = null, string btnText = null, int duration = 4000)
        {
            _snackbar?.Show(message, btnAction, btnText, duration);
        }

        public void HideSnack()
        {
            _snackbar?.Hide();
        }

        #endregion

        /// <summary>
        /// Detaches one level only: the page's internal children, then the direct children of
        /// Content if it is a layout. Content that is not a Layout&lt;View&gt; has its own children
        /// skipped.
        /// </summary>
        public void OnDetachedFromRoot()
        {
            foreach (var item in ((IPageController)this).InternalChildren)
            {
                item.OnDetachedFromParent();
            }

            Layout<Xamarin.Forms.View> layout = this.Content as Layout<Xamarin.Forms.View>;
            if (layout == null)
            {
                return;
            }

            foreach (Xamarin.Forms.View view in layout.Children)
            {
                view.OnDetachedFromParent();
            }
        }

        /// <summary>
        /// The view model recomputes its colours first, so the values copied next are current; the
        /// page background comes from the ColorThemeBackground resource rather than from the view
        /// model.
        /// </summary>
        protected virtual void SetPageColors()
        {
            if (_viewModel == null)
                return;

            _viewModel.RefreshNavigationColors();

            BarBackgroundColor = _viewModel.BarColor;
            BarTextColor = _viewModel.BarTextColor;

            this.BackgroundColor = Utils.Common.GetResources<Color>("ColorThemeBackground");
        }

        protected virtual Type RequestedControlTemplate() => typeof(DefaultNavControlTemplate);

        /// <summary>
        /// Order of checks: an expanded FAB is collapsed and the press consumed (true) with the
        /// page kept. With the override off, HandleBackPressInternal decides. With it on, a view
        /// model whose hook returns false (or no view model) consumes the press and nothing else
        /// happens; a hook returning true hands over to HandleBackPressInternal.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (_fab != null && _viewModel != null && _viewModel.HasFAB && _viewModel.IsExpandedFAB)
            {
                _viewModel.IsExpandedFAB = false;
                _fab.ToggleFab();

                return true;
            }

            if (GetBackButtonOverride() == false)
            {
                return HandleBackPressInternal();
            }

            if (_viewModel == null || _viewModel.HardwareButtons_BackPressed() == false)
            {
                return true;
            }
            else
            {
                return HandleBackPressInternal();
            }
        }

        /// <summary>
        /// Runs as async void, so the steps after the awaits finish after the platform call
        /// returns. Templated controls have the page as their BindingContext (see
        /// FindTemplatedControls), so paths such as BindingContext.ProgressVisibility resolve
        /// against the page's own BindingContext.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (_throbber != null)
            {
                if (UsesBuiltInThrobber)
                {
                    _throbber.SetBinding(MOThrobber.IsVisibleProperty, "BindingContext.ProgressVisibility");
                }
                else
                {
                    _throbber.IsVisible = false;
                }
            }

            SetPageColors();

            QuareLix.App.SetNavigationStyle(this);
            QuareLix.App.SetStatusStyle(this, this.BarBackgroundColor, false);
            // Paired with the unsubscribe in OnDisappearing; an appearance without a matching
            // disappearance would leave the handler attached twice.
            QuareLix.App.OnCurrentThemeChangedEvent += this.OnThemeChangedCallback;

            if (_viewModel != null)
            {
                // A new NavigationService over this page's Navigation is created on every
                // appearance.
                _viewModel.NavigationService = new NavigationService(this.Navigation);

                _viewModel.ActionShowSnackbar = (string message, Command btnAction, string btnText, int duration) =>
                {
                    ShowSnackBar(message, btnAction, btnText, duration);
                };
                _viewModel.ActionHideSnackbar = () =>
                {
                    HideSnack();
                };

                // Set before the view model's OnAppearing so it knows whether this is the first
                // appearance.
                _viewModel.SetIsBack(_isBack);
                _viewModel.GaViewName = GaViewName;

                // Everything below runs only after the view model's OnAppearing completes.
                await _viewModel.OnAppearing(_navigationInParams);
            }

            if (_fab != null)
            {
                _fab.SetBinding(MOFabView.IsVisibleProperty, "BindingContext.HasFAB");
                _fab.SetBinding(MOFabView.IsExpandedProperty, "BindingContext.IsExpandedFAB");
            }

            _navigationInParams = null;

            // Only the first appearance is tracked, and SendAppearingEventToGa skips it too when
            // GaViewName is null.
            if (_isBack == false)
            {
                SendAppearingEventToGa();
            }

            _isBack = true; // now we can assume user back-ed into this page

            // Each appearance parks the panel off-screen at x = Width and hides the overlay.
            // HeightRequest was just copied from Height, which Xamarin.Forms leaves at -1 until
            // the page is laid out, so an unmeasured page keeps the panel hidden.
            if(HasRightPanel && _rightPanel != null)
            {
                _rightPanel.HeightRequest = this.Height;

                await _rightPanel.MoTranslateTo(this.Width, 0, easing: Easing.SinOut);
                _rightPanelOverlay.IsVisible = false;

                // HeightRequest uzywany jest do pomiaru podczas ruchu panelu. Jezeli panel nie jest aktywny, HeightRequest jest ustawiany na -1
                if (_rightPanel.HeightRequest == -1)
                {
                    _rightPanel.IsVisible = false;
                }
                else
                {
                    _rightPanel.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// Removes only the first entry of Effects, if there is one, on each disappearance.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            QuareLix.App.OnCurrentThemeChangedEvent -= this.OnThemeChangedCallback;

            if(this.Effects.Count > 0)
            {
                this.Effects.RemoveAt(0);
            }

            if (_viewModel != null)
                _viewModel.OnDisappearing();
        }

        /// <summary>
        /// The sender argument is ignored; nothing happens without a view model.
        /// </summary>
        protected void CancelAuthorizeUserByCode(object sender)
        {
            if (_viewModel != null)
                _viewModel.CancelAuthorizeUserByCode();
        }

		/// <summary>
		/// Tracking and the call both happen only when a view model exists;
		/// Command(Action&lt;object&gt;) passes the command parameter in as sender.
		/// </summary>
		protected void CreateAccountFromAutoLogin(object sender)
        {
            if (_viewModel != null)
            {
                _analyticsService.TrackAction("Click", "Wymagane logowanie", "wymagane logowanie załóż konto");
	            _viewModel.CreateAccountFromAutoLogin();
            }
		}

        /// <summary>
        /// Same pattern as CreateAccountFromAutoLogin: track the click, then forward to the view
        /// model.
        /// </summary>
        protected void LoginFromAutoLogin(object sender)
        {
            if (_viewModel != null)
            {
                _analyticsService.TrackAction("Click", "Wymagane logowanie", "wymagane logowanie zaloguj");
                _viewModel.LoginFromAutoLogin();
            }
        }

        /// <summary>
        /// Repeats the colour and style steps of OnAppearing so a theme change applies to a page
        /// that is already showing.
        /// </summary>
        protected void OnThemeChangedCallback()
        {
            SetPageColors();

            QuareLix.App.SetNavigationStyle(this);
            QuareLix.App.SetStatusStyle(this, this.BarBackgroundColor, false);
        }

        /// <summary>
        /// Called once for each direct child of the template's first layout; the first matching
        /// branch wins, and the two StackLayouts are told apart only by StyleId. An override that
        /// skips the base call leaves these fields unset.
        /// </summary>
        protected virtual void OnTemplatedControlFound(Xamarin.Forms.View childView)
        {
            if (childView is MOToolbar)
            {
                _toolbar = childView as MOToolbar;
                _toolbar.HookMenuButtonCallback(new Command(OnNavBarButtonPressed));
                _toolbar.HookMenuSubButtonCallback(new Command(OnNavBarSubButtonPressed));
                _toolbar.HookAvatarCallback(new Command(OnAvatarImagePressed));

                // GetToolbarStyle is virtual and, when reached from the constructor, runs before
                // the derived constructor body.
                _toolbar.SetToolbarStyle(GetToolbarStyle());
            }
            else if(childView is MOSnackbar)
            {
                _snackbar = (MOSnackbar)childView;
                // Lets the snackbar lift the FAB through SnackbarEventHandler while it is shown.
                _snackbar.SnackbarStateEvent += SnackbarEventHandler;
            }
            else if(childView is StackLayout && childView.StyleId == "RightPanel")
            {
                _rightPanel = childView as StackLayout;
            }
            else if (childView is StackLayout && childView.StyleId == "RightPanelOverlay")
            {
                _rightPanelOverlay = childView as StackLayout;
                // Tapping the dimmed overlay closes the panel.
                _rightPanelOverlay.GestureRecognizers.Add(new TapGestureRecognizer() { Command = new Command(HideRightPanel) });
            }
            else if (childView is MOFabView)
            {
                _fab = (MOFabView)childView;
                // The lambdas read _viewModel when tapped, not when created, so the view model may
                // be assigned after the constructor; options 3 and 4 always pass the fixed
                // arguments false and an empty string.
                _fab.HookFabOption1Callback(new Command(async ()=>
                {
                    await _viewModel.OnFabItem1Pressed();
                }));
                _fab.HookFabOption2Callback(new Command(async () =>
                {
                    await _viewModel.OnFabItem2Pressed();
                }));
                _fab.HookFabOption3Callback(new Command(async () =>
                {
                    await _viewModel.OnFabItem3Pressed(false);
                }));
                _fab.HookFabOption4Callback(new Command(async () =>
                {
                    await _viewModel.OnFabItem4Pressed(false, "");
                }));
            }
            else if(childView is MOThrobber)
            {
                _throbber = (MOThrobber)childView;
            }
            else if (childView is TileError)
            {
                var errorView = (TileError)childView;
                errorView.SetBinding(TileError.DataProperty, "BindingContext.ErrorData");
                errorView.SetBinding(TileError.IsVisibleProperty, new Binding("BindingContext.ErrorVisibility"));
                errorView.HookRefreshCallback(new Command(OnRefreshPressed));
                // Logout from the error tile removes the active user, tracks the click, then opens
                // the login-type screen with a LOGOFF bundle.
                errorView.LogoutCallback(new Command(async () =>
                {
                    await UserCommons.RemoveUserAsync(_userManager.ActiveUser, _userManager, _apiInterface);
                    _analyticsService.TrackAction("Click", null, "lista kont wyloguj");
                    App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.LOGOFF));
                }));
            }
            else if (childView is AutoLogAccountTile)
            {
                var autoLayView = (AutoLogAccountTile)childView;
                // Both the tile's visibility and its Show property follow the same view-model
                // flag.
                autoLayView.SetBinding(IsVisibleProperty, "BindingContext.AutoLogAccountTileVisibility");
                autoLayView.SetBinding(AutoLogAccountTile.ShowProperty, "BindingContext.AutoLogAccountTileVisibility");
                autoLayView.HookCreateAccountCallback(new Command(CreateAccountFromAutoLogin));
                autoLayView.HookLoginCallback(new Command(LoginFromAutoLogin));
            }
            else if (childView is Xamarin.Forms.ContentPresenter)
            {
                var contentPresenterView = (ContentPresenter)childView;
                // Inverted binding: the page content is hidden while ErrorVisibility is true, so
                // the content and the error tile replace each other.
                contentPresenterView.SetBinding(IsVisibleProperty, new Binding("BindingContext.ErrorVisibility", converter: new InvertBoolenConverter()));
            }
        }

        protected virtual async void OnRefreshPressed()
        {
            if(_viewModel != null)
            {
                await _viewModel.RefreshData();
            }
        }

        /// <summary>
        /// Avatar taps are ignored until the view model reports IsAllLoaded.
        /// </summary>
        protected async void OnAvatarImagePressed()
        {
            if (_viewModel.IsAllLoaded)
            {
                await _viewModel.OnAvatarImagePressed();
            }
        }

        protected async void OnNavBarButtonPressed()
        {
            await _viewModel.OnNavBarButtonPressed();
        }

        protected async void OnNavBarSubButtonPressed()
        {
            await _viewModel.OnNavBarSubButtonPressed();
        }

        /// <summary>
        /// Wraps the parameter only when it is the boxed bool true and the code is non-empty: true
        /// with a non-empty code gives a CodeTile with IsOffer true and that code, while false, a
        /// non-bool or an empty code returns the parameter unchanged.
        /// </summary>
        private object CombineCode(object navigationInParams, string codeInNavigation)
        {
            // if navigationInParams is true
            // and there is a codeInNavigation not yet handled
            // then pass an offer_code to the page
            if (navigationInParams is bool &&
                (bool)navigationInParams &&
                !string.IsNullOrEmpty(codeInNavigation))
            {
                return new CodeTile() { IsOffer = (bool)navigationInParams, Code = codeInNavigation };
            }

            return navigationInParams;
        }

        /// <summary>
        /// With more than one page on the stack and a view model, the view model goes back and the
        /// press is consumed. At the root, splash, blackout, accounts and dashboard pages fall
        /// through to the platform default; any other root page returns to the dashboard when a
        /// user is logged in, otherwise also falls through.
        /// </summary>
        private bool HandleBackPressInternal()
        {
            if (this.Navigation.NavigationStack.Count > 1 && _viewModel != null)
            {
                _viewModel.GoBack();
                return true; // means our code handled this event - onBackPressed event will be NOT handled by the system
            }
            else
            {
                if (_viewModel is SplashViewModel || _viewModel is BlackoutPageViewModel || _viewModel is MOAccountsViewModel)
                {
                    return base.OnBackButtonPressed(); // exit the app
                }
                else if (_viewModel is DashboardViewModel)
                {
                    // already in Dashboard
                    return base.OnBackButtonPressed(); /* exit the app */
                }
                else
                {
                    if (_userManager?.ActiveUser != null)
                    {
                        App.ShowMainScreen<DashboardPage>();
                        return true;
                    }
                    else
                    {
                        return base.OnBackButtonPressed(); // exit the app
                    }
                }
            }
        }

        /// <summary>
        /// Only the first Layout among the internal children is searched, and only its direct
        /// children; controls nested deeper are not found. Each is given the page as BindingContext
        /// before the callback, which is what the BindingContext.* paths above rely on.
        /// </summary>
        private void FindTemplatedControls()
        {
            // Wyszukanie kontenera w głównym containerze
            var children = (this as IPageController)?.InternalChildren;
            if (children != null)
            {
                foreach (var child in children)
                {
                    if (child is Layout<Xamarin.Forms.View>)
                    {
                        // wyszukiwanie potomków
                        foreach (var cv in ((Layout<Xamarin.Forms.View>)child).Children)
                        {
                            cv.BindingContext = this;
                            OnTemplatedControlFound(cv);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the FAB up by the snackbar's height over 300 and back to 0 when it hides; a
        /// 48-unit snackbar puts the FAB at y = -48. Assumes a FAB exists whenever the snackbar
        /// raises its event; the returned task is not awaited.
        /// </summary>
        private void SnackbarEventHandler(bool isShowing, double snackHeight)
        {
            if (isShowing)
            {
                _fab.MoTranslateTo(0, -snackHeight, 300);
            }
            else
            {
                _fab.MoTranslateTo(0, 0, 300);
            } 
        }

        /// <summary>
        /// Nothing is tracked when GaViewName was never set by the subclass.
        /// </summary>
        private void SendAppearingEventToGa()
        {
            if (GaViewName != null)
            {
                _analyticsService.TrackView(this.GaViewName);
            }
        }

        /// <summary>
        /// Explicit interface implementation that maps IBasePage.BackgroundColor straight onto the
        /// page's own BackgroundColor.
        /// </summary>
        Color IBasePage.BackgroundColor
        { 
            get
            {
                return base.BackgroundColor;
            }
            set
            {
                base.BackgroundColor = value;
            }
        }
    }
}
