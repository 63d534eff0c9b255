/*
 * Builds in code the visual row for one dashboard info item: a 76-unit-high grid with a bound
 * background colour, a themed icon, and a stack holding an info label and a link label. Font
 * sizes, a converter and a style come from FindResource, which checks the elements in parentValues
 * before the application's resources. Set parentValues before calling LoadDataTemplate, or only
 * application-level resources will be found.
 */
using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;

namespace QuareLix.View.CommonPages
{
    public partial class DashboardPage : MODashPage
    {
        private sealed partial class InfoItemTemplate
        {
            /// <summary>
            /// Searched in array order, and the first VisualElement whose Resources contain a key
            /// supplies its value, so earlier entries take priority.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var rowGrid = new Grid
                {
                    HeightRequest = 76d,
                    Padding = new Thickness(0d),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Column 0 sizes to the icon, column 1 takes the remaining width, and column 2
                // sizes to its content.
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var background = new Grid();
                // Spanning all three columns and being added first puts the bound colour behind
                // the icon and text across the whole row.
                Grid.SetColumnSpan(background, 3);
                background.SetBinding(VisualElement.BackgroundColorProperty, "Color");
                background.VerticalOptions = LayoutOptions.FillAndExpand;
                background.HorizontalOptions = LayoutOptions.FillAndExpand;
                rowGrid.Children.Add(background);

                var icon = new ThemedImage();
                Grid.SetColumn(icon, 0);
                icon.Margin = new Thickness(16d, 0d, 16d, 0d);
                icon.HorizontalOptions = LayoutOptions.Center;
                icon.VerticalOptions = LayoutOptions.Center;
                icon.SetBinding(ThemedImage.ThemedSourceProperty, "ThemedIconSource");
                icon.SetValue(ThemedImage.IsThemedProperty, true);
                icon.WidthRequest = 36d;
                icon.HeightRequest = 36d;
                rowGrid.Children.Add(icon);

                var textStack = new StackLayout { Orientation = StackOrientation.Vertical };
                Grid.SetColumn(textStack, 1);
                // Spanning columns 1 and 2 lets the text use the width of the final column too.
                Grid.SetColumnSpan(textStack, 2);
                textStack.HorizontalOptions = LayoutOptions.StartAndExpand;
                textStack.VerticalOptions = LayoutOptions.CenterAndExpand;

                var infoLabel = new Label { Margin = new Thickness(0d, 0d, 16d, 0d) };
                // The key must resolve to a boxed double, because casting a missing (null)
                // resource to double throws.
                infoLabel.FontSize = (double)FindResource("FontSize14");
                infoLabel.SetBinding(Label.TextProperty, "Info");
                infoLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                infoLabel.LineBreakMode = LineBreakMode.WordWrap;
                textStack.Children.Add(infoLabel);

                var linkLabel = new Label { Margin = new Thickness(0d, 0d, 16d, 0d) };
                linkLabel.SetBinding(Label.TextProperty, "Link");
                // The converter decides from the Link value whether the label shows, so a row can
                // drop the link line.
                linkLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Link", converter: (IValueConverter)FindResource("UIContentVisibilityConverter")));
                linkLabel.FontSize = (double)FindResource("FontSize14");
                linkLabel.LineBreakMode = LineBreakMode.TailTruncation;
                linkLabel.Style = (Style)FindResource("UnderlineEffectStyle");
                textStack.Children.Add(linkLabel);

                rowGrid.Children.Add(textStack);
                return rowGrid;
            }

            /// <summary>
            /// Checks parentValues first, then Application.Current.Resources, and returns null when
            /// neither has the key.
            /// </summary>
            object FindResource(string key)
            {
                object value;
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        var element = parent as VisualElement;
                        // Entries that are not VisualElements, or that have no Resources, are
                        // skipped rather than failing.
                        if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                            return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                return null;
            }
        }
    }
}
