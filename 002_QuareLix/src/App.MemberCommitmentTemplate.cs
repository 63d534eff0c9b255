/*
 * Builds, in code, the list item layout for a member commitment, bound by property name to
 * whatever object becomes each item's binding context. The item stacks three parts top to bottom:
 * a row with the commitment text struck by a divider next to a bonus text, then a caption, then a
 * value. Colours use dynamic resources, so they follow later theme changes. Converters, the
 * divider height and the font size are read from the app's Resources when each item is built.
 */
using Xamarin.Forms;

namespace QuareLix
{
    public partial class App : Application
    {
        #region Templates

        /// <summary>
        /// Each read returns a new DataTemplate. The list calls LoadMemberCommitmentItem once per
        /// item it creates, and each call builds a fresh view tree.
        /// </summary>
        internal DataTemplate MemberCommitmentTemplate
        {
            get { return new DataTemplate(LoadMemberCommitmentItem); }
        }

        internal object LoadMemberCommitmentItem()
        {
            var commitmentLabel = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center
            };
            commitmentLabel.SetBinding(Label.TextProperty, new Binding("MemberCommiment"));
            commitmentLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");

            var divider = new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The "." path with an explicit source binds to the BoxViewHeight resource itself
            // rather than to the item. Every divider therefore gets the same height: that resource
            // passed through PxToScaledSizeConverter.
            divider.SetBinding(VisualElement.HeightRequestProperty,
                new Binding(".", converter: (IValueConverter)Resources["PxToScaledSizeConverter"], source: Resources["BoxViewHeight"]));
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

            var commitmentGrid = new Grid
            {
                Margin = new Thickness(20, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center
            };
            // Neither child is given a row or column, so both share the grid's single cell. The
            // vertically centred divider is drawn across the label text.
            commitmentGrid.Children.Add(commitmentLabel);
            commitmentGrid.Children.Add(divider);

            var bonusLabel = new Label
            {
                Margin = new Thickness(20, 0, 20, 0),
                LineBreakMode = LineBreakMode.WordWrap
            };
            bonusLabel.SetBinding(Label.TextProperty, new Binding("MemberBonusCommiment"));
            bonusLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            // The bonus text's visibility comes from HasHideMemberBonus passed through
            // UIInvertBoolenConverter, separately from the strike row's own IsStrikeNeeded switch.
            bonusLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("HasHideMemberBonus", converter: (IValueConverter)Resources["UIInvertBoolenConverter"]));

            var strikeLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 10)
            };
            strikeLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsStrikeNeeded"));
            strikeLayout.Children.Add(commitmentGrid);
            strikeLayout.Children.Add(bonusLabel);

            var captionLabel = new Label
            {
                Margin = new Thickness(20, 0, 20, 0),
                LineBreakMode = LineBreakMode.WordWrap
            };
            captionLabel.SetBinding(Label.TextProperty, new Binding("Label"));
            captionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            // Visibility is computed from the same Label value the caption shows, through
            // UIContentVisibilityConverter.
            captionLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("Label", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

            // The font size is read once per item through the indexer and cast to double, so a
            // missing key or a non-double value throws here. Unlike the colours, it does not
            // follow later resource changes.
            var valueLabel = new Label
            {
                FontSize = (double)Resources["FontSize18"],
                LineBreakMode = LineBreakMode.WordWrap
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
            valueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            valueLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("Value", converter: (IValueConverter)Resources["UIContentVisibilityConverter"]));

            var valueLayout = new StackLayout
            {
                Margin = new Thickness(20, 0, 20, 0)
            };
            // The value block's visibility is bound to bIsNewWayVisible through
            // UIInvertBoolenConverter. It is independent of the Value-based visibility on the
            // label inside it.
            valueLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("bIsNewWayVisible", converter: (IValueConverter)Resources["UIInvertBoolenConverter"]));
            valueLayout.Children.Add(valueLabel);

            // Children are added in display order: the strike row, then the caption, then the
            // value block.
            var rootLayout = new StackLayout();
            rootLayout.Children.Add(strikeLayout);
            rootLayout.Children.Add(captionLabel);
            rootLayout.Children.Add(valueLayout);

            return new ContentView
            {
                Content = rootLayout
            };
        }

        #endregion
    }
}
