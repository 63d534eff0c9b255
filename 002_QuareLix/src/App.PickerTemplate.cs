/*
 * Builds the row layout for picker items: a data template whose factory gives each item a bold
 * label bound to the item, set above a thin coloured bar and wrapped in a content view. Colours
 * are dynamic resources, so theme changes restyle rows already shown, while font size and bar
 * height are read from app resources as each row is built.
 */
using Xamarin.Forms;

namespace QuareLix
{
    public partial class App : Xamarin.Forms.Application
    {
        internal static DataTemplate CreatePickerTemplate()
        {
            // Passing the factory method means each item gets its own new set of views.
            return new DataTemplate(CreatePickerItem);
        }

        private static Xamarin.Forms.View CreatePickerItem()
        {
            var label = new Label
            {
                Margin = new Thickness(16, 0, 16, 0),
                FontSize = (double)Application.Current.Resources["FontSize16"],
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetRow(label, 0);
            // The path "." binds the text to the whole item, not to one of its properties.
            label.SetBinding(Label.TextProperty, new Binding("."));
            label.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");

            var BackgroundProvider = new BoxView
            {
                Margin = new Thickness(0, 0, 0, 0)
            };
            Grid.SetRow(BackgroundProvider, 1);
            // The binding has a fixed Source, so the bar height comes from the converted
            // "BoxViewHeight" resource and not from the item.
            BackgroundProvider.SetBinding(VisualElement.HeightRequestProperty, new Binding { Source = Application.Current.Resources["BoxViewHeight"], Converter = (IValueConverter)Application.Current.Resources["PxToScaledSizeConverter"] });
            BackgroundProvider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

            var imageContainer = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("47") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") }
                }
            };
            imageContainer.Children.Add(label);
            imageContainer.Children.Add(BackgroundProvider);

            var itemView = new ContentView
            {
                Content = imageContainer
            };
            itemView.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeInputPrimary");

            return itemView;
        }
    }
}
