/*
 * Builds the main page's outer layout as a two-row grid: a toolbar row sized to its content and a
 * star row that fills the rest. The star row stacks a user area (a themed strip above an accounts
 * list) under a main area. The main area shows the page content through a ContentPresenter and
 * layers a loader, an error tile, an auto-login tile, a snackbar and a transparent layer over it.
 * A floating button, a dimming overlay and a fixed-width side panel span both rows. All views are
 * built once in the constructor, and several start hidden; nothing here shows them.
 */
using System;

using Xamarin.Forms;
using QuareLix.Controls;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using QuareLix.Utils;
using QuareLix.Controls.MOControls;

namespace QuareLix.View.PageTemplates
{
    public class MainPageNavControlTemplate : Grid
    {
        private BoxView _boxView;

        public MainPageNavControlTemplate()
        {
            // Only on iOS is the whole grid pushed down by MOMainPage.IOS_TOP_PADDING; other
            // platforms get no top padding.
            if (Device.RuntimePlatform == Device.iOS)
                Padding = new Thickness(0, MOMainPage.IOS_TOP_PADDING, 0, 0);

            RowSpacing = 0;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;

            // Row 0 takes the toolbar's own height and row 1 takes all remaining space; with no
            // row given, the toolbar lands in row 0.
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var mainPageToolbar = new MOMainPageToolbar();
            Children.Add(mainPageToolbar);

            var userLayout = new Grid
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StyleId = "UserManagmentLayout"
            };
            userLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            userLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            {
                _boxView = new BoxView { BackgroundColor = Common.GetResources<Color>("ColorThemeBox"), HeightRequest = 10 };
                // The strip reads its colour once, so this handler repaints it on theme change; it
                // holds the strip only weakly, so a closed page can be collected, and then removes itself.
                App.OnCurrentThemeChangedWeakly(_boxView, box => box.BackgroundColor = Common.GetResources<Color>("ColorThemeBox"));
                userLayout.Children.Add(_boxView);


                // The accounts list goes in row 1 of the user area, below the strip in row 0.
                var accountsView = new MOAccountsView { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 0, 0, 36) };
                userLayout.Children.Add(accountsView, 0, 1);
            }


            var mainLayout = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0, 0, 0, 0),
                StyleId = "MainLayout"
            };
            // The main area's background is set through SetDynamicResourceFixed with a resource
            // key, not read once like the strip's colour.
            mainLayout.SetDynamicResourceFixed(BackgroundColorProperty,"ColorThemeBackground");
            mainLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            {
                var pointerImage = new ThemedImage
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 18,
                    Aspect = Aspect.AspectFill,
                    IsThemed = true,
                    ThemedSource = "belka_obciagana",
                    StyleId = "BelkaLayout"
                };
                mainLayout.Children.Add(pointerImage);

                // The following views all share row 1 of the main area, and each later one draws
                // above the earlier ones, so the overlays cover the presented content when shown.
                var navigationView = new ContentPresenter { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
                mainLayout.Children.Add(navigationView, 0, 1);

                // The throbber's colour is read once here, with no theme-change handler like the
                // strip's.
                var throbber = new MOThrobber { IsVisible = false, Type = Enums.ThrobberType.Large, Color = Common.GetResources<Color>("ColorThemePrimary"), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
                mainLayout.Children.Add(throbber, 0, 1);

                var tileError = new TileError { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
                mainLayout.Children.Add(tileError, 0, 1);

                var autoLogAccountTile = new AutoLogAccountTile { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
                mainLayout.Children.Add(autoLogAccountTile, 0, 1);

                // End alignment keeps the snackbar at the bottom of the cell instead of filling
                // it.
                var bottomMessage = new MOSnackbar { VerticalOptions = LayoutOptions.End };
                mainLayout.Children.Add(bottomMessage, 0, 1);

                var opacityLayout = new Grid { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, StyleId = "OpacityLayout", BackgroundColor = Color.Transparent, IsVisible = false };
                mainLayout.Children.Add(opacityLayout, 0, 1);
            }


            // Both areas sit in this grid's single cell, and the main area, added second, draws on
            // top of the user area.
            var allLayout = new Grid { RowSpacing = 0,VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            allLayout.Children.Add(userLayout);
            allLayout.Children.Add(mainLayout);
            Children.Add(allLayout, 0, 1);

            // The arguments 0, 1, 0, 2 place a view in column 0 spanning rows 0 and 1, so this
            // view and the next two also cover the toolbar and draw above everything added before.
            Children.Add(new MOFabView { IsVisible = false }, 0, 1, 0, 2);
            // The overlay starts both invisible and at zero opacity.
            Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Common.GetResources<Color>("ColorThemeOverlay"),
                Opacity = 0,
                IsVisible = false,
                StyleId = "RightPanelOverlay"
            }, 0, 1, 0, 2);
            // The side panel is left-aligned with a fixed width from MOMainPage.RIGHT_PANEL_WIDTH,
            // and its colour is read once from the theme resources.
            Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = MOMainPage.RIGHT_PANEL_WIDTH,
                BackgroundColor = Common.GetResources<Color>("ColorThemeBox"),
                IsVisible = false,
                StyleId = "RightPanel"
            }, 0, 1, 0, 2);
        }
    }
}
