/*
 * Builds in code the view for one tab of the offer page: a vertical stack of five sections, each
 * with a bold title label, a thin divider and a repeated list of items, all bound to properties of
 * the binding context. Resources come from parentValues first and then from the current
 * application's resources, and a missing key throws. Fill parentValues before calling
 * LoadDataTemplate if some resources live only on ancestor elements.
 */
using System.Collections.Generic;
using QuareLix.Controls;
using Xamarin.Forms;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OneClickOfferWithTabsPage
    {
        private sealed partial class TabContentTemplate
        {
            /// <summary>
            /// Objects searched in array order for static resources. Each one may be a
            /// VisualElement, a ResourceDictionary or an Application, and other types are skipped.
            /// May be null.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var layout = new StackLayout();
                // Only the first section leaves its title and divider visibility unbound. The four
                // later sections bind both to their own title path through the converter.
                AddSection(layout, "Title", "Elements", false);
                AddSection(layout, "Title1", "Elements1", true);
                AddSection(layout, "Title2", "Elements2", true);
                AddSection(layout, "Title3", "Elements3", true);
                AddSection(layout, "Title4", "Elements4", true);
                return layout;
            }

            private void AddSection(StackLayout layout, string titlePath, string elementsPath, bool hideWhenTitleEmpty)
            {
                var title = new Label();
                title.SetBinding(Label.TextProperty, new Binding(titlePath));
                // FindStaticResource throws KeyNotFoundException on a missing key, so one absent
                // resource stops the whole template from being built.
                title.FontSize = (double)FindStaticResource("FontSize24");
                title.Style = (Style)FindStaticResource("LabelBoldStyle");
                if (hideWhenTitleEmpty)
                {
                    var titleVisibilityConverter = (IValueConverter)FindStaticResource("IsEmptyToVisibilityConverter");
                    title.SetBinding(VisualElement.IsVisibleProperty, new Binding(titlePath, converter: titleVisibilityConverter));
                }
                title.Margin = new Thickness(16, 24, 16, 24);
                layout.Children.Add(title);

                var divider = new BoxView();
                var heightSource = FindStaticResource("BoxViewHeight");
                var heightConverter = (IValueConverter)FindStaticResource("PxToScaledSizeConverter");
                // Binds to the resource value itself by passing it as source with path ".", run
                // through the converter, and not to the binding context.
                divider.SetBinding(VisualElement.HeightRequestProperty, new Binding(".", converter: heightConverter, source: heightSource));
                divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                if (hideWhenTitleEmpty)
                {
                    var dividerVisibilityConverter = (IValueConverter)FindStaticResource("IsEmptyToVisibilityConverter");
                    divider.SetBinding(VisualElement.IsVisibleProperty, new Binding(titlePath, converter: dividerVisibilityConverter));
                }
                layout.Children.Add(divider);

                var items = new RepeaterView();
                items.SetBinding(RepeaterView.ItemsSourceProperty, new Binding(elementsPath));
                items.ItemTemplate = (DataTemplate)FindStaticResource("OfferDetailsItemTemplate");
                layout.Children.Add(items);
            }

            private object FindStaticResource(string key)
            {
                object value;
                if (parentValues != null)
                {
                    // The first match wins, so a parent earlier in the array shadows later parents
                    // and the application-level fallback.
                    foreach (var parent in parentValues)
                    {
                        var element = parent as VisualElement;
                        if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                            return value;

                        var dictionary = parent as ResourceDictionary;
                        if (dictionary != null && dictionary.TryGetValue(key, out value))
                            return value;

                        var application = parent as Application;
                        if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
                            return value;
                    }
                }

                // Reached when parentValues is null or when no parent holds the key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;

                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
