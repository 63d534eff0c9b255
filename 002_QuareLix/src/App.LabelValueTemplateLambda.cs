/*
 * Builds a reusable data template that shows one caption and value pair from the bound item, with
 * the caption on the left and the value on the right. Both labels and the grid hold their
 * visibility through bindings, and their colours follow theme resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix
{
    public partial class App : Application
    {
        /// <summary>
        /// Initializes a new instance of the QuareLix.App class.
        /// </summary>
        public App() => this.InitializeComponent();

        /// <summary>
        /// The factory lambda runs each time the template creates a view, so the resource lookups
        /// inside it happen then, not when this method is called.
        /// </summary>
        private DataTemplate CreateLabelValueTemplate() => new DataTemplate(() =>
        {
            var container = new ContentView { Margin = new Thickness(0d, 0d, 0d, 0d) };
            // A dynamic resource keeps this colour in step with later changes to that key, unlike
            // the font size, which is read once per view.
            container.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

            var stack = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var grid = new Grid();
            // Hiding the grid hides both labels at once, whatever their own visibility bindings
            // say.
            grid.SetBinding(VisualElement.IsVisibleProperty, "IsDataVisible");
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The star column takes the width the value does not need, so a long caption wraps
            // rather than pushing the value off screen.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var captionLabel = new Label
            {
                Margin = new Thickness(0d, 0d, 0d, 0d),
                FontSize = (double)this.Resources["FontSize14"],
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetColumn(captionLabel, 0);
            captionLabel.SetBinding(Label.TextProperty, "Label");
            captionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            // The caption's visibility comes from its own text through the shared converter.
            captionLabel.SetBinding(
                VisualElement.IsVisibleProperty,
                "Label",
                converter: (IValueConverter)this.Resources["UIContentVisibilityConverter"]);
            grid.Children.Add(captionLabel);

            var valueLabel = new Label
            {
                Margin = new Thickness(0d, 0d, 0d, 0d),
                FontSize = 17d,
                LineBreakMode = LineBreakMode.WordWrap
            };
            Grid.SetColumn(valueLabel, 1);
            valueLabel.SetBinding(Label.TextProperty, "Value");
            valueLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            valueLabel.SetBinding(
                VisualElement.IsVisibleProperty,
                "Value",
                converter: (IValueConverter)this.Resources["UIContentVisibilityConverter"]);
            grid.Children.Add(valueLabel);

            stack.Children.Add(grid);
            container.Content = stack;
            return container;
        });
    }
}
