/*
 * Builds in code the view for a caption/value item: two labels bound to the item's Label and
 * Value, each shown or hidden through a converter taken from the application resources, stacked in
 * a content view. The second nested template type holds the same fields but has no build method
 * here.
 */
using Xamarin.Forms;

namespace QuareLix
{
    public partial class App : global::Xamarin.Forms.Application
    {
        private sealed class LabelValueTemplate
        {
            internal object[] parentValues;
            internal global::QuareLix.App root;

            public LabelValueTemplate()
            {
            }

            internal object LoadDataTemplate()
            {
                // root must be set before this call, since the converter is read from its
                // resources by key.
                IValueConverter visibilityConverter = (IValueConverter)root.Resources["UIContentVisibilityConverter"];

                Label captionLabel = new Label();
                captionLabel.SetBinding(Label.TextProperty, "Label");
                // A dynamic resource makes the colour follow later changes to ColorThemeSecondary.
                captionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
                // Visibility comes from the same Label value through the converter.
                captionLabel.SetBinding(VisualElement.IsVisibleProperty, "Label", BindingMode.Default, visibilityConverter);

                Label valueLabel = new Label();
                valueLabel.Margin = new Thickness(0.0, 4.0, 0.0, 0.0);
                valueLabel.SetBinding(Label.TextProperty, "Value");
                valueLabel.SetBinding(VisualElement.IsVisibleProperty, "Value", BindingMode.Default, visibilityConverter);

                StackLayout stackLayout = new StackLayout();
                stackLayout.Margin = new Thickness(0.0, 0.0, 0.0, 10.0);
                // With zero spacing, the only gaps are the 4-unit top margin on the value and the
                // 10-unit bottom margin under each item.
                stackLayout.Spacing = 0.0;
                stackLayout.Children.Add(captionLabel);
                stackLayout.Children.Add(valueLabel);

                ContentView contentView = new ContentView();
                contentView.Content = stackLayout;
                return contentView;
            }
        }

        private sealed partial class ListItemTemplate
        {
            internal object[] parentValues;

            internal global::QuareLix.App root;

            public ListItemTemplate()
            {
            }
        }
    }
}
