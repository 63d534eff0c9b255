/*
 * Builds, in code, a summary row: a two-column grid whose labels show an item's Title and Value
 * side by side, an optional TextUnder line spanning both columns beneath them, and a divider at
 * the bottom. Sizes, fonts, styles and converters are looked up by key through FindStaticResource,
 * which checks the page's resources before the application's. The Title, Value and TextUnder
 * bindings name no source, so the row reads them from whatever BindingContext it receives.
 */
using QuareLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferSummaryPage : BaseContentPage {
        public OneClickOfferSummaryPage() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The star widths split the row 60/40, so a 300-unit wide row gives the title 180 and the
        /// value 120; row 0 fills the remaining height, row 1 sizes to the text under, and row 2
        /// holds the divider.
        /// </summary>
        private object LoadSummaryRowTemplate() {
            var grid = new Grid();
            grid.RowSpacing = 0;
            grid.ColumnSpacing = 0;
            // Binding path "." with an explicit source passes the RowViewHeight resource itself
            // through PxToScaledSizeConverter, so the minimum height comes from that resource
            // rather than from the row's data.
            grid.SetBinding(VisualElement.MinimumHeightRequestProperty,
                new Binding(".", converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"), source: FindStaticResource("RowViewHeight")));
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.6, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var dividerRow = new RowDefinition();
            dividerRow.SetBinding(RowDefinition.HeightProperty,
                new Binding(".", converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"), source: FindStaticResource("BoxViewHeight")));
            grid.RowDefinitions.Add(dividerRow);

            var titleLabel = new Label();
            titleLabel.Margin = new Thickness(16, 16, 16, 16);
            titleLabel.SetBinding(Label.TextProperty, "Title");
            Grid.SetColumn(titleLabel, 0);
            Grid.SetRow(titleLabel, 0);
            titleLabel.VerticalOptions = LayoutOptions.Center;
            // A missing key makes FindStaticResource return null, and unboxing null to double
            // throws, so FontSize14 must exist in page or application resources.
            titleLabel.FontSize = (double)FindStaticResource("FontSize14");
            grid.Children.Add(titleLabel);

            var valueLabel = new Label();
            valueLabel.Margin = new Thickness(16, 0, 16, 0);
            valueLabel.SetBinding(Label.TextProperty, "Value");
            Grid.SetColumn(valueLabel, 1);
            Grid.SetRow(valueLabel, 0);
            valueLabel.VerticalOptions = LayoutOptions.Center;
            valueLabel.FontSize = (double)FindStaticResource("FontSize14");
            valueLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
            grid.Children.Add(valueLabel);

            var textUnderLabel = new Label();
            textUnderLabel.Margin = new Thickness(16, 16, 16, 16);
            textUnderLabel.SetBinding(Label.TextProperty, "TextUnder");
            textUnderLabel.VerticalOptions = LayoutOptions.Center;
            textUnderLabel.FontSize = (double)FindStaticResource("FontSize14");
            Grid.SetRow(textUnderLabel, 1);
            Grid.SetColumnSpan(textUnderLabel, 2);
            textUnderLabel.LineBreakMode = LineBreakMode.WordWrap;
            // Visibility is derived from TextUnder through the converter; when the label is hidden
            // the Auto row takes no height, leaving only title, value and divider.
            textUnderLabel.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("TextUnder", converter: (IValueConverter)FindStaticResource("IsEmptyToVisibilityConverter")));
            grid.Children.Add(textUnderLabel);

            var divider = new BoxView();
            Grid.SetColumnSpan(divider, 2);
            Grid.SetRow(divider, 2);
            // Uses the same BoxViewHeight conversion as the divider row's height, so the box and
            // its row get the same value.
            divider.SetBinding(VisualElement.HeightRequestProperty,
                new Binding(".", converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"), source: FindStaticResource("BoxViewHeight")));
            // Unlike the static lookups, a dynamic resource follows later changes to
            // ColorThemeDisabled.
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            divider.VerticalOptions = LayoutOptions.End;
            grid.Children.Add(divider);

            return grid;
        }

        /// <summary>
        /// A page entry overrides an application entry with the same key; null is returned when
        /// neither dictionary has the key or a dictionary is absent.
        /// </summary>
        private object FindStaticResource(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
