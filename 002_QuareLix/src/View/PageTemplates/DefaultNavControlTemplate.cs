/*
 * Builds the standard page layout as a two-row Grid: an auto-sized toolbar above a star row that
 * holds the templated page content. Row 1 also stacks a throbber, error and auto-login tiles and a
 * snackbar over that content. Three layers span both rows and cover everything: a floating button
 * view, a dimming overlay and a side panel. Later children draw over earlier ones, and all but the
 * toolbar, content and snackbar start hidden.
 */
using QuareLix.Controls;
using QuareLix.Controls.MOControls;
using QuareLix.Enums;
using QuareLix.View.MOTemplates;
using QuareLix.View.Sys;
using System;
using QuareLix.Utils;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using static QuareLix.View.MOTemplates.MODashPage;

namespace QuareLix.View.PageTemplates
{
    /// <summary>
    /// Represents the default User control template.
    /// </summary>
    public class DefaultNavControlTemplate : Grid
    {
        public DefaultNavControlTemplate()
        {
            // Padding stays zero on iOS as on other platforms, so unlike the dashboard template no
            // top inset is added.
            if (Device.RuntimePlatform == "iOS")
                Padding = new Thickness(0, 0, 0, 0);

            RowSpacing = 0.0;
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;

            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            var _toolbar = new MOToolbar();
            this.Children.Add(_toolbar);


            // Shows the page's own content in row 1. The children added after it in row 1 draw
            // over it in order.
            var _fragmentLayout = new ContentPresenter { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
            Grid.SetRow(_fragmentLayout, 1);
            this.Children.Add(_fragmentLayout);

            // The color is read once, when the throbber is built.
            var _activityIndicator = new MOThrobber
            {
                IsVisible = false,
                Type = ThrobberType.Large,
                Color = QuareLix.Utils.Common.GetResources<Color>("ColorThemePrimary"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(_activityIndicator, 1);
            this.Children.Add(_activityIndicator);

            var _tileError = new TileError { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            Grid.SetRow(_tileError, 1);
            this.Children.Add(_tileError);

            var _autoLogAccountTile = new AutoLogAccountTile { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, IsVisible = false };
            Grid.SetRow(_autoLogAccountTile, 1);
            this.Children.Add(_autoLogAccountTile);

            // Bottom-aligned in row 1 and not hidden, so it occupies only its own height above the
            // bottom edge.
            MOSnackbar _snackbar = new MOSnackbar { VerticalOptions = LayoutOptions.End };
            Grid.SetRow(_snackbar, 1);
            this.Children.Add(_snackbar);

            // Spans both rows but is added before the two overlays, so the overlay and the panel
            // cover it when shown.
            var _fabView = new MOFabView { IsVisible = false };
            Grid.SetRowSpan(_fabView, 2);
            this.Children.Add(_fabView);

            // Starts both hidden and fully transparent (Opacity 0), so it shows only once
            // IsVisible is set and Opacity is raised. It spans both rows, covering toolbar and
            // content alike.
            var _topOpacityLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Common.GetResources<Color>("ColorThemeOverlay"),
                Opacity = 0,
                StyleId = "RightPanelOverlay"
            };
            _topOpacityLayout.IsVisible = false;
            Grid.SetRowSpan(_topOpacityLayout, 2);
            this.Children.Add(_topOpacityLayout);

            // Sits at the leading edge with width RIGHT_PANEL_WIDTH and spans both rows. Being
            // added last, it lies over the overlay and every other child when shown.
            var _rightTopOpacityPanel = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = QuareLix.View.MOTemplates.MOMainPage.RIGHT_PANEL_WIDTH,
                BackgroundColor = Common.GetResources<Color>("ColorThemeBox"),
                StyleId = "RightPanel"
            };
            _rightTopOpacityPanel.IsVisible = false;
            Grid.SetRowSpan(_rightTopOpacityPanel, 2);
            this.Children.Add(_rightTopOpacityPanel);

        }
    }
}
