/*
 * Builds the dashboard page's layout tree in code as a two-row Grid: an auto-sized toolbar row,
 * and a star row that takes the rest of the height. The star row is a single cell holding an
 * account list under a content area. That content area stacks the templated page content with a
 * throbber, error and auto-login tiles, a snackbar, an editor panel and dim layers, most of them
 * hidden at start. Children that share a cell are drawn in the order they are added, so later ones
 * cover earlier ones.
 */
using QuareLix.Controls;
using QuareLix.Controls.MOControls;
using QuareLix.Enums;
using QuareLix.Utils;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using Newtonsoft.Json;
using System;
using Xamarin.Forms;
using static QuareLix.View.MOTemplates.MODashPage;

namespace QuareLix.View.PageTemplates
{
    /// <summary>
    /// Represents the default User control template.
    /// </summary>
    public class DashPageNavControlTemplate : Grid
    {
        #region POLA
        /// <summary>
        /// The only element kept as a field. Every other child is a local of the constructor and is
        /// reachable afterwards only through the Grid's child tree.
        /// </summary>
        BoxView _boxView;
        #endregion

        public DashPageNavControlTemplate()
        {
            // On iOS the whole template is pushed down by MOMainPage's top padding. Other
            // platforms keep zero padding, so the toolbar starts at the very top.
            if (Device.RuntimePlatform == "iOS")
                Padding = new Thickness(0, MOMainPage.IOS_TOP_PADDING, 0, 0);

            RowSpacing = 0.0;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;

            // Row 0 sizes to the toolbar and row 1 takes all remaining height (1 star), so the
            // main layout shrinks when the toolbar grows.
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var _toolbar = new MOMainPageToolbar();
            this.Children.Add(_toolbar);

            // No row is set, so this 70% black layer sits in row 0. It is added after the toolbar,
            // so when shown it is drawn over it.
            Grid topOpacityLayout1 = new Grid()
            {
                Margin = new Thickness(0, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StyleId = "TopOpacityLayout",
                BackgroundColor = Color.Black,
                Opacity = 0.7,
                IsVisible = false
            };
            this.Children.Add(topOpacityLayout1);


            // Shares one cell with the content area and is added first, so it lies underneath and
            // is covered wherever that area draws.
            var _individualUser = new Grid() { RowSpacing = 0.0, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, StyleId = "UserManagmentLayout" };
            _individualUser.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _individualUser.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            _boxView = new BoxView { BackgroundColor = Common.GetResources<Color>("ColorThemeBox"), HeightRequest = 10 };
            // The handler keeps this box in step with theme changes. It holds the box only weakly,
            // so a closed page can be collected, and then removes itself.
            App.OnCurrentThemeChangedWeakly(_boxView, box => box.BackgroundColor = Common.GetResources<Color>("ColorThemeBox"));

            _individualUser.Children.Add(_boxView);

            // Row 1 of the account grid, with 36 units of padding left free below the list.
            MOAccountsView _accountsView = new MOAccountsView()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 0, 0, 36)
            };
            Grid.SetRow(_accountsView, 1);
            _individualUser.Children.Add(_accountsView);




            var _fragmentLayout = new Grid() { Margin = new Thickness(0, 0, 0, 0), RowSpacing = 0.0, StyleId = "MainLayout" };
            // Bound as a dynamic resource, so the background follows theme changes. The throbber
            // color below is different: it is read once and nothing here updates it.
            _fragmentLayout.SetDynamicResourceFixed(BackgroundColorProperty, "ColorThemeBackground");
            _fragmentLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _fragmentLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            // Row 0 of the content grid: an 18-unit strip image whose source follows the theme
            // through ThemedSource.
            QuareLix.Controls.ThemedImage _topArrow = new ThemedImage
            {
                Margin = new Thickness(0, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 18,
                Aspect = Aspect.AspectFill,
                IsThemed = true,
                ThemedSource = "belka_obciagana",
                StyleId = "BelkaLayout"
            };
            _fragmentLayout.Children.Add(_topArrow);

            // Shows the page's own content when this Grid is used as a control template. Every
            // later child in row 1 is added after it, so those children draw over the content.
            var _activityLayout = new ContentPresenter { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(_activityLayout, 1);

            _fragmentLayout.Children.Add(_activityLayout);
            // The color is read once, when the throbber is built.
            var _activityIndicator = new MOThrobber()
            {
                IsVisible = false,
                Type = ThrobberType.Large,
                Color = Common.GetResources<Color>("ColorThemePrimary"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(_activityIndicator, 1);
            _fragmentLayout.Children.Add(_activityIndicator);

            // Both tiles fill row 1 and start hidden. When shown they cover the content and the
            // throbber, with the auto-login tile drawn over the error tile.
            var _tileError = new TileError { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            Grid.SetRow(_tileError, 1);
            _fragmentLayout.Children.Add(_tileError);

            var _autoLogAccountTile = new AutoLogAccountTile { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            Grid.SetRow(_autoLogAccountTile, 1);
            _fragmentLayout.Children.Add(_autoLogAccountTile);

            // Bottom-aligned in row 1 and not hidden, so it takes only its own height at the lower
            // edge of the content area.
            MOSnackbar snackbar = new MOSnackbar { VerticalOptions = LayoutOptions.End };
            Grid.SetRow(snackbar, 1);
            _fragmentLayout.Children.Add(snackbar);

            // A transparent, hidden layer over row 1. It is added after the snackbar, so when
            // visible it covers the content, the tiles and the snackbar, but not the bottom panel
            // added next.
            var _opacityLayout = new Grid() { Margin = new Thickness(0, 0, 0, 0), VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, StyleId = "OpacityLayout", BackgroundColor = Color.Transparent, IsVisible = false };
            Grid.SetRow(_opacityLayout, 1);
            _fragmentLayout.Children.Add(_opacityLayout);

            // Bottom-aligned in row 1 with a fixed BOTTOM_PANEL_HEIGHT, and drawn above every
            // earlier row 1 child.
            var _bottomPanel = new MODashEditor
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = this.Width,
                HeightRequest = MODashPage.BOTTOM_PANEL_HEIGHT,
                StyleId = "BottomPanel",
                IsVisible = false
            };
            Grid.SetRow(_bottomPanel, 1);
            _fragmentLayout.Children.Add(_bottomPanel);

            // No rows are defined, so both layouts fill the same cell, with the content layout on
            // top because it is added second.
            var _mainLayout = new Grid() { Margin = new Thickness(0, 0, 0, 0), RowSpacing = 0.0, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            _mainLayout.Children.Add(_individualUser);
            _mainLayout.Children.Add(_fragmentLayout);
            var topOpacityLayout = new Grid()
            {
                Margin = new Thickness(0, 0, 0, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StyleId = "TopOpacityLayout3",
                BackgroundColor = Color.Black,
                Opacity = 0.66,
                IsVisible = false
            };
            // No row is set, so this 66% black layer covers row 0 of the content grid (the strip
            // image), not the page content.
            _fragmentLayout.Children.Add(topOpacityLayout);


            Grid.SetRow(_mainLayout, 1);
            this.Children.Add(_mainLayout);

            var _fabView = new MOFabView { IsVisible = false };
            // Spans both rows and is added last, so when shown it lies over the toolbar and all
            // content.
            Grid.SetRowSpan(_fabView, 2);
            this.Children.Add(_fabView);
        }

    }


}
