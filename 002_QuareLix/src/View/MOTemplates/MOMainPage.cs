/*
 * Hosts a page whose main layout can slide down to uncover an accounts list beneath it, either by
 * animation or by following a drag. OnTemplatedControlFound receives template children one by one,
 * wires the toolbar, FAB, right-panel and tile commands, and stores the layout references
 * everything else reads, so the template must be processed before any slide or drag method runs.
 * IsBottomContentPresented is the shared state: the position properties, the back button and the
 * nav-bar text tap all consult it, and ShowBottomContent and HideBottomContent set it only after
 * their slide finishes. The first opening on a page also refreshes the accounts and reports their
 * product ids to analytics.
 */
using System;
using Xamarin.Forms;

using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.Services;
using QuareLix.Utils.Converters;
using QuareLix.View.PageTemplates;

using QuareLix.ViewModel;
using QuareLix.View.Sys;
using System.Collections.Generic;
using QuareLix.ViewModel.System;
using QuareLix.Controls.MOControls;
using QuareLix.Tiles;
using System.Threading.Tasks;

namespace QuareLix.View.MOTemplates
{
    public class MOMainPage : BaseContentPage
    {
        public static readonly double IOS_TOP_PADDING = 0;
        public static readonly double RIGHT_PANEL_WIDTH = 200;
        
        /// <summary>
        /// Becomes true when the first ShowBottomContent starts the account refresh, so later
        /// openings skip both the refresh and the analytics report.
        /// </summary>
        bool _loadedUserList = false;

        protected Grid _mainLayout;
        protected Grid _opacityLayout;

        protected MOMainPageToolbar _toolbar;

        protected MOAccountsViewModel _moAccountsViewModel;

        public double MainLayoutHeight => _mainLayout.Height;
        public double ToolbarHeight => _toolbar.Height;        

        /// <summary>
        /// While closed this is the base position; while open it is the layout's live TranslationY,
        /// which after a drag may differ from the base position.
        /// </summary>
        public double CurrentMainLayoutPosition
        {
            get
            {
                if (!IsBottomContentPresented)
                {
                    return BaseMainLayoutPosition;
                }
                else
                {
                    return _mainLayout.TranslationY;
                }
            }
        }

        public bool IsBottomContentPresented { get; set; }

        public double BaseMainLayoutPosition
        {
            get
            {
                if (!IsBottomContentPresented)
                {
                    return _toolbar.Height;
                }
                else
                {
                    // Open position is the toolbar height plus the layout height less 36; e.g. a
                    // toolbar of 56 and a layout of 600 give 620, while the closed position is 56.
                    return _toolbar.Height + _mainLayout.Height - 36;
                }
            }
        }

        Xamarin.Forms.Rectangle MainLayoutClosedRectangle => new Xamarin.Forms.Rectangle(0, 0, Width, Height);
        /// <summary>
        /// AnimateMainLayout uses only X and Y; the opened Y is the layout height less 54, so a
        /// 600-high layout slides to 546, and the closed rectangle returns it to 0.
        /// </summary>
        Xamarin.Forms.Rectangle MainLayoutOpenedRectangle => new Xamarin.Forms.Rectangle(0, _mainLayout.Height - 18 - 36, Width, Height);


        public MOMainPage(object navigationInParams = null, bool backButtonOverride = false) :
            base(navigationInParams, backButtonOverride)
        {
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Awaiting an already completed task does not yield, so the bindings below run before
            // OnAppearing returns to its caller.
            await Task.FromResult(false);

            if (_throbber != null)
            {
                // Re-applied on every appearance; each step is skipped when the template supplied
                // no such control.
                _throbber.SetBinding(MOThrobber.IsVisibleProperty, "BindingContext.ProgressVisibility");
            }

            // Null when the template contained no MOAccountsView.
            _moAccountsViewModel?.OnAppearing(null);

            if (_fab != null)
            {
                _fab.SetBinding(IsVisibleProperty, "BindingContext.HasFAB");
                _fab.SetBinding(MOFabView.IsExpandedProperty, "BindingContext.IsExpandedFAB");
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // An open bottom area consumes the back press: it is closed and true is returned, so
            // the base handler never runs.
            if (IsBottomContentPresented)
            {
                HideBottomContent();
                return true;
            }

            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Handles one templated child at a time, branching on control type and StyleId; only
        /// direct children of the root Grid, MainLayout and UserManagmentLayout are inspected.
        /// </summary>
        protected override void OnTemplatedControlFound(Xamarin.Forms.View childView)
        {
            if (childView is MOMainPageToolbar)
            {
                _toolbar = childView as MOMainPageToolbar;

                _toolbar.HookMenuButtonCallback(new Command(OnNavBarButtonPressed));
                _toolbar.HookTextCallback(new Command(OnNavBarTextPressed));
                _toolbar.HookAddTextButtonCallback(new Command(async () => await OnAddTextButtonPressed()));
                _toolbar.HookAvatarCallback(new Command(OnAvatarImagePressed));
            }
            else if (childView is StackLayout && childView.StyleId == "RightPanel")
            {
                _rightPanel = childView as StackLayout;
            }
            else if (childView is StackLayout && childView.StyleId == "RightPanelOverlay")
            {
                _rightPanelOverlay = childView as StackLayout;
                // Tapping the overlay closes the right panel.
                _rightPanelOverlay.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(HideRightPanel)
                });
            }
            else if (childView is MOFabView)
            {
                _fab = (MOFabView)childView;

                // Options 3 and 4 always pass fixed arguments, false and an empty string.
                _fab.HookFabOption1Callback(new Command(async () => await _viewModel.OnFabItem1Pressed()));
                _fab.HookFabOption2Callback(new Command(async () => await _viewModel.OnFabItem2Pressed()));
                _fab.HookFabOption3Callback(new Command(async () => await _viewModel.OnFabItem3Pressed(false)));
                _fab.HookFabOption4Callback(new Command(async () => await _viewModel.OnFabItem4Pressed(false, "")));
            }
            else if (childView is Grid)
            {
                IEnumerable<Xamarin.Forms.View> rootLayout = ((Grid)childView).Children;

                foreach (var child in rootLayout)
                {
                    if (child is Grid && child.StyleId == "MainLayout")
                    {
                        _mainLayout = child as Grid;
                        foreach (var mainLayoutChild in _mainLayout.Children)
                        {
                            if (mainLayoutChild is ThemedImage && mainLayoutChild.StyleId == "BelkaLayout")
                            {
                                (mainLayoutChild as ThemedImage).GestureRecognizers.Add(new TapGestureRecognizer
                                {
                                    Command = new Command(OnNavBarTextPressed)
                                });
                            }
                            else if (mainLayoutChild is MOSnackbar)
                            {
                                _snackbar = (MOSnackbar)mainLayoutChild;
                                _snackbar.SnackbarStateEvent += SnackbarEventHandler;
                            }
                            else if (mainLayoutChild is MOThrobber)
                            {
                                // Only stored here; its visibility binding is added in
                                // OnAppearing.
                                _throbber = (MOThrobber)mainLayoutChild;
                            }
                            else if (mainLayoutChild is TileError)
                            {
                                // The error tile and the ContentPresenter bind to the same
                                // ErrorVisibility flag, the presenter through an inverting
                                // converter, so one is shown while the other is hidden.
                                TileError tileError = (TileError)mainLayoutChild;
                                tileError.SetBinding(TileError.DataProperty, "BindingContext.ErrorData");
                                tileError.SetBinding(TileError.IsVisibleProperty, "BindingContext.ErrorVisibility");
                                tileError.HookRefreshCallback(new Command(OnRefreshPressed));
                            }
                            else if (mainLayoutChild is AutoLogAccountTile)
                            {
                                AutoLogAccountTile autoLogAccountTile = (AutoLogAccountTile)mainLayoutChild;
                                autoLogAccountTile.SetBinding(AutoLogAccountTile.IsVisibleProperty, "BindingContext.AutoLogAccountTileVisibility");
                                autoLogAccountTile.SetBinding(AutoLogAccountTile.ShowProperty, "BindingContext.AutoLogAccountTileVisibility");

                                autoLogAccountTile.HookCreateAccountCallback(new Command(
                                    new Action<object>(CreateAccountFromAutoLogin)));
                                autoLogAccountTile.HookLoginCallback(new Command(
                                    new Action<object>(LoginFromAutoLogin)));

                            }
                            else if (mainLayoutChild is ContentPresenter)
                            {
                                (mainLayoutChild as ContentPresenter).SetBinding(IsVisibleProperty, "BindingContext.ErrorVisibility", converter: new InvertBoolenConverter());
                            }
                            else if (mainLayoutChild is Grid && mainLayoutChild.StyleId == "OpacityLayout")
                            {
                                _opacityLayout = mainLayoutChild as Grid;
                            }
                        }
                    }
                    else if (child is Grid && child.StyleId == "UserManagmentLayout")
                    {
                        foreach (var userManagmentLayoutChild in (child as Grid).Children)
                        {
                            if (userManagmentLayoutChild is MOAccountsView)
                            {
                                _moAccountsViewModel = (MOAccountsViewModel)((MOAccountsView)userManagmentLayoutChild).BindingContext;
                                // The accounts view's progress flag is cleared as soon as the view
                                // is found.
                                _moAccountsViewModel.ProgressVisibility = false;
                            }
                        }
                    }
                }
            }
        }

        protected void SnackbarEventHandler(bool isShowing, double snackHeight)
        {
            if (isShowing)
            {
                // Lifts the FAB by the snackbar's height while it shows and returns it to zero
                // offset when it hides, passing 300 as the timing argument.
                _fab.MoTranslateTo(0, -snackHeight, 300);
            }
            else
            {
                _fab.MoTranslateTo(0, 0, 300);
            }
        }

        protected async Task OnAddTextButtonPressed()
        {
            // Does nothing when the template contained no accounts view.
            if (_moAccountsViewModel != null)
            {
                await _moAccountsViewModel.AddAccount();
            }
        }

        protected void OnNavBarTextPressed()
        {
            if (IsBottomContentPresented)
            {
                HideBottomContent();
            }
        }

        protected override Type RequestedControlTemplate()
        {
            return typeof(MainPageNavControlTemplate);
        }

        #region Dragging Methods

        internal bool CanDragNavBarTo(double y)
        {
            // True only when y already lies within [0, Height - 36], because clamping then returns
            // it unchanged; e.g. with Height 700, y 700 clamps to 664 and y -5 clamps to 0, so
            // both give false.
            return object.Equals(y, LimitToBarBounds(y));
        }

        internal void DragDrawerTo(double y)
        {
            double index;

            if (IsBottomContentPresented)
            {
                // While open, y is an offset from the layout height less 36; e.g. a 600-high
                // layout and y -100 give 464, which is then clamped to the page range.
                index = LimitToBarBounds(_mainLayout.Height - 36 + y);
            }
            else
            {
                index = LimitToBarBounds(y);
            }

            MoveDetailPage(index);
        }

        void MoveDetailPage(double rawOffset)
        {
            var rect = new Xamarin.Forms.Rectangle(0, rawOffset, Width, Height);
            // Fraction of the layout height the drag has moved, capped at 1, which drives toolbar
            // opacity; e.g. Y 300 on a 600-high layout gives 0.5. The only caller clamps Y to be
            // non-negative, so for a positive height the value stays between 0 and 1.
            var percentageTransition = Math.Min(1, (rect.Y / _mainLayout.Height));

            _toolbar.SetOpacity(percentageTransition);

            _mainLayout.TranslationX = rect.X;
            // TranslationX is always set to 0, because the rectangle is built with X 0.
            _mainLayout.TranslationY = rect.Y;
        }

        double LimitToBarBounds(double yPosition)
        {
            // Clamps to the range from 0 to the page height less 36; e.g. Height 700 gives [0,
            // 664].
            return Math.Min(Height - 36, Math.Max(0, yPosition));
        }

        #endregion

        #region Bottom borad methods        

        /// <summary>
        /// async void: returns to the caller at the first await, before IsBottomContentPresented is
        /// set, so a check right after the call still sees the closed state.
        /// </summary>
        public async void ShowBottomContent()
        {
             _toolbar.AnimateOpacity(true);
            await AnimateMainLayout(MainLayoutOpenedRectangle);
            _opacityLayout.IsVisible = true;
            // The flag changes only after the slide finishes, so during the animation the position
            // properties and back button still act as if closed.
            IsBottomContentPresented = true;

            _analyticsService.TrackView("lista kont");

            _viewModel.HideFab();
            
            if (!_loadedUserList && _moAccountsViewModel != null)
            {
                // Set before awaiting the refresh so an opening that happens during the refresh
                // does not start a second one.
                _loadedUserList = true;
                await _moAccountsViewModel.RefreshAccounts(null);

                // Zapisz analitykę zaczytania kont
                List<string> products = new List<string>();
                // Product ids come from plain user tiles and from every user grouped inside a
                // MagnumUserTileItem; other tile types add nothing, and duplicate ids are kept.
                foreach(BaseUserTileItem item in _moAccountsViewModel.UserList)
                {
                    if(item is UserTileItem)
                    {
                        foreach (UserProductTileItem userProduct in (item as UserTileItem).UserProducts)
                        {
                            products.Add(userProduct.SecondApiId);
                        }
                    }
                    else if(item is MagnumUserTileItem)
                    {
                        foreach (UserTileItem userTile in (item as MagnumUserTileItem).Users)
                        {
                            foreach (UserProductTileItem userProduct in userTile.UserProducts)
                            {
                                products.Add(userProduct.SecondApiId);
                            }
                        }
                    }
                }
                // All collected ids go out in one action; the array is empty when no products were
                // found.
                _analyticsService.TrackActions("Click", "Lista kont", products.ToArray());

            }

        }

        /// <summary>
        /// Mirrors ShowBottomContent, except the FAB is shown before the slide rather than after
        /// it, and the flag clears only once the layout is back at 0, 0.
        /// </summary>
        public async void HideBottomContent()
        {
           _toolbar.AnimateOpacity(false);
            
            _viewModel.ShowFab();
            await AnimateMainLayout(MainLayoutClosedRectangle);
            _opacityLayout.IsVisible = false;
            IsBottomContentPresented = false;
        }

        async Task AnimateMainLayout(Xamarin.Forms.Rectangle rect)
        {
            // Only the rectangle's X and Y are used, with 125 as the timing argument and SinOut
            // easing.
            await _mainLayout.MoTranslateTo(rect.X, rect.Y, 125,  Easing.SinOut);
        }

        #endregion
    }
}
