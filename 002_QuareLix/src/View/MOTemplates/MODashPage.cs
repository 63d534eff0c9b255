/*
 * Specialises the main page into a dashboard whose layout adds a bottom editor panel and two
 * overlay grids. It requests its own control template. As each templated child is reported, it
 * wires toolbar and FAB commands, binds the error, throbber and auto-login tiles to view-model
 * properties, and keeps references to the overlays and the editor. ShowBottomPanel and
 * HideBottomPanel then toggle one shared state. While the editor is up, the FAB is hidden, drawer
 * and nav-bar touch handling is switched off and both overlays are shown. Hiding restores each of
 * these in reverse order.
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

namespace QuareLix.View.MOTemplates
{
    public class MODashPage : MOMainPage
    {
        /// <summary>
        /// Found at the template's top level by its TopOpacityLayout StyleId, while the second
        /// overlay below is found inside MainLayout.
        /// </summary>
        protected Grid _topOpacityPanel;
        protected Grid _topOpacityPanel3;

        /// <summary>
        /// Height forced onto the editor on Android when it is shown while still hidden.
        /// </summary>
        public static readonly double BOTTOM_PANEL_HEIGHT = 220;
        public static readonly double BOTTOM_PANEL_MINIMIZED_HEIGHT = 70;

        /// <summary>
        /// Set only when MainLayout contains a MODashEditor whose StyleId is BottomPanel; while it
        /// is null, ShowBottomPanel does nothing.
        /// </summary>
        public MODashEditor BottomPanel { get; set; }


        public MODashPage(object navigationInParams = null, bool backButtonOverride = false) :
            base(navigationInParams, backButtonOverride)
        {
        }

        protected override Type RequestedControlTemplate()
        {
            // Swaps in the dashboard template in place of the MainPageNavControlTemplate requested
            // by MOMainPage.
            return typeof(PageTemplates.DashPageNavControlTemplate);
        }

        /// <summary>
        /// Replaces the base handler without calling it, so the RightPanel and RightPanelOverlay
        /// stack layouts that MOMainPage captures are not looked up on this page; each reported
        /// child is dispatched by type and StyleId.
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
            else if (childView is MOFabView)
            {
                _fab = (MOFabView)childView;

                // Options 3 and 4 always pass fixed arguments, false and an empty string.
                _fab.HookFabOption1Callback(new Command(async () => await _viewModel.OnFabItem1Pressed()));
                _fab.HookFabOption2Callback(new Command(async () => await _viewModel.OnFabItem2Pressed()));
                _fab.HookFabOption3Callback(new Command(async () => await _viewModel.OnFabItem3Pressed(false)));
                _fab.HookFabOption4Callback(new Command(async () => await _viewModel.OnFabItem4Pressed(false, "")));
            }
            else if (childView is Grid && childView.StyleId == "TopOpacityLayout")
            {
                // Captured here only because the TopOpacityLayout test precedes the general Grid
                // branch; swapping them would send this grid into the root-layout scan and leave
                // the field null.
                _topOpacityPanel = (Grid)childView;
            }
            else if (childView is Grid)
            {
                // Any other Grid is treated as the root: only its direct children, and the direct
                // children of MainLayout and UserManagmentLayout, are inspected, not deeper
                // descendants.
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
                            else if (mainLayoutChild is Grid && mainLayoutChild.StyleId == "TopOpacityLayout3")
                            {
                                _topOpacityPanel3 = (Grid)mainLayoutChild;
                            }
                            else if (mainLayoutChild is MOSnackbar)
                            {
                                _snackbar = (MOSnackbar)mainLayoutChild;
                                _snackbar.SnackbarStateEvent += SnackbarEventHandler;
                            }
                            else if (mainLayoutChild is MOThrobber)
                            {
                                _throbber = (MOThrobber)mainLayoutChild;
                                // Bound as soon as the throbber is found; MOMainPage.OnAppearing
                                // binds the same property again on every appearance.
                                _throbber.SetBinding(MOThrobber.IsVisibleProperty, "BindingContext.ProgressVisibility");
                            }
                            else if (mainLayoutChild is TileError)
                            {
                                TileError tileError = (TileError)mainLayoutChild;
                                tileError.SetBinding(TileError.DataProperty, "BindingContext.ErrorData");
                                tileError.SetBinding(TileError.IsVisibleProperty, "BindingContext.ErrorVisibility");
                                tileError.HookRefreshCallback(new Command(OnRefreshPressed));
                            }
                            else if (mainLayoutChild is AutoLogAccountTile)
                            {
                                AutoLogAccountTile autoLogAccountTile = (AutoLogAccountTile)mainLayoutChild;
                                autoLogAccountTile.SetBinding(AutoLogAccountTile.IsVisibleProperty, "BindingContext.AutoLogAccountTileVisibility");
                                // Visibility and the tile's Show property both follow the same
                                // view-model flag.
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
                            else if (mainLayoutChild is MODashEditor && mainLayoutChild.StyleId == "BottomPanel")
                            {
                                BottomPanel = mainLayoutChild as MODashEditor;
                            }
                        }
                    }
                    else if (child is Grid && child.StyleId == "UserManagmentLayout")
                    {
                        foreach (var userManagmentLayoutChild in (child as Grid).Children)
                        {
                            if (userManagmentLayoutChild is MOAccountsView)
                            {
                                // The cast assumes the accounts view already carries an
                                // MOAccountsViewModel as its BindingContext; the account-adding
                                // and account-list code later uses this reference.
                                _moAccountsViewModel = (MOAccountsViewModel)((MOAccountsView)userManagmentLayoutChild).BindingContext;
                                _moAccountsViewModel.ProgressVisibility = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// async void: callers cannot await it, and control returns to them once ShowEditor starts
        /// awaiting, with the FAB, gestures and overlays already switched.
        /// </summary>
        public async void ShowBottomPanel()
        {
            if (BottomPanel != null)
            {
                // Size is forced only on Android and only while the editor is hidden; e.g. on a
                // page 360 wide the editor is requested at 360 by 220.
                if (!BottomPanel.IsVisible && Device.RuntimePlatform == Device.Android)
                {
                    BottomPanel.WidthRequest = this.Width;
                    BottomPanel.HeightRequest = BOTTOM_PANEL_HEIGHT;
                }
                
                // The drawer and nav-bar touch handlers stay disabled until HideBottomPanel turns
                // them back on.
                _viewModel.HideFab();
                App.RootPage.TouchHandler.ChangeDrawerHandlerState(false);
                App.RootPage.TouchHandler.ChangeNavBarHandlerState(false);

                _topOpacityPanel.IsVisible = true;
                _topOpacityPanel3.IsVisible = true;
                await BottomPanel.ShowEditor();
            }
        }

        /// <summary>
        /// Undoes ShowBottomPanel in the opposite order: the editor's hide animation is awaited
        /// first, so both overlays stay visible for the whole closing animation before gestures and
        /// the FAB come back.
        /// </summary>
        public async void HideBottomPanel()
        {
            await BottomPanel.HideEditor();
            
            _topOpacityPanel.IsVisible = false;
            _topOpacityPanel3.IsVisible = false;
            App.RootPage.TouchHandler.ChangeDrawerHandlerState(true);
            App.RootPage.TouchHandler.ChangeNavBarHandlerState(true);
            _viewModel.ShowFab();
        }
    }
}
