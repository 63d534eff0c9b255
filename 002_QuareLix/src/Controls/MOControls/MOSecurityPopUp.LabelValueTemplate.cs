/*
 * Builds the item template for the security pop-up: each bound item shows its Label text in the
 * secondary theme color above its Value text in the primary theme color. Each line's visibility is
 * bound through the resource converter. Static resources are found on the page first, then on the
 * application.
 */
using Xamarin.Forms;

namespace QuareLix.Controls.MOControls {
    
    
    /// <summary>
    /// MOSecurityPopUp
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Controls\\MOControls\\MOSecurityPopUp.xaml")]
    public partial class MOSecurityPopUp : global::Rg.Plugins.Popup.Pages.PopupPage {

        private DataTemplate CreateLabelValueTemplate()
        {
            // The factory runs once per realized item, so each item gets its own pair of labels
            // and stack.
            return new DataTemplate(() =>
            {
                var labelText = new Label
                {
                    Margin = new Thickness(0, 8, 0, 0),
                    FontSize = (double)FindStaticResource("FontSize16"),
                    LineBreakMode = LineBreakMode.WordWrap
                };
                labelText.SetBinding(Label.TextProperty, new Binding("Label"));
                // A dynamic resource is used so the caption recolors when the theme dictionary
                // changes.
                labelText.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
                labelText.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Label", converter: (IValueConverter)FindStaticResource("UIContentVisibilityConverter")));

                var valueText = new Label
                {
                    Margin = new Thickness(0),
                    FontSize = (double)FindStaticResource("FontSize16"),
                    LineBreakMode = LineBreakMode.WordWrap
                };
                valueText.SetBinding(Label.TextProperty, new Binding("Value"));
                valueText.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
                valueText.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Value", converter: (IValueConverter)FindStaticResource("UIContentVisibilityConverter")));

                var stack = new StackLayout();
                stack.Children.Add(labelText);
                stack.Children.Add(valueText);

                return new ContentView { Content = stack };
            });
        }

        /// <summary>
        /// Page resources win over application resources with the same key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // No resource dictionary holds the key.
            return null;
        }
    }
}
