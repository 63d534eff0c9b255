/*
 * Builds the voucher section of an offer page in code: a translated title, a repeater over the
 * binding context's Vouchers list, a label bound to the first voucher's date, and a separator
 * line, stacked inside a ContentView. Each voucher row comes from the nested item template, which
 * calls into the owning page, so root must be assigned before rows are created. Styles, colours,
 * sizes and the converter are looked up in the page's resources first, then the application's.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using QuareLix.Controls;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferExtraPage : BaseContentPage
    {
        private sealed partial class VoucherSectionTemplate
        {
            internal object[] parentValues;
            internal OfferExtraPage root;

            internal object LoadDataTemplate()
            {
                var stack = new StackLayout();
                var content = new ContentView();

                var titleLabel = new Label
                {
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = Str.vODPRabatCodeVoucherTitleText }).ProvideValue(null),
                    Style = (Style)FindResource("OfferHeaderLabelBoldStyle"),
                    Margin = new Thickness(20, 0, 20, 13)
                };
                stack.Children.Add(titleLabel);

                var voucherList = new RepeaterView();
                voucherList.SetBinding(RepeaterView.ItemsSourceProperty, "Vouchers");
                voucherList.SetValue(StackLayout.SpacingProperty, 0d);
                var voucherItem = new VoucherItemTemplate { root = root };
                var itemTemplate = new DataTemplate(voucherItem.LoadDataTemplate);
                // The item template gets this section's new elements prepended to the section's
                // own parentValues, so parentValues must be non-null here or Concat throws.
                voucherItem.parentValues = new object[] { itemTemplate, voucherList, stack, content }.Concat(parentValues).ToArray();
                voucherList.SetValue(RepeaterView.ItemTemplateProperty, itemTemplate);
                stack.Children.Add(voucherList);

                var dateLabel = new Label
                {
                    Margin = new Thickness(20, 0, 20, 23),
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = (Color)FindResource("ColorThemeSecondary"),
                    FontSize = (double)FindResource("FontSize14"),
                    LineBreakMode = LineBreakMode.WordWrap
                };
                // Only the first voucher's date is shown, one line for the whole list.
                dateLabel.SetBinding(Label.TextProperty, "Vouchers[0].VoucherDateDesc");
                stack.Children.Add(dateLabel);

                var separator = new BoxView();
                // Path "." binds to the BoxViewHeight resource itself, and the converter scales
                // that pixel value into the height request.
                separator.SetBinding(VisualElement.HeightRequestProperty,
                    new Binding(".", converter: (IValueConverter)FindResource("PxToScaledSizeConverter"), source: FindResource("BoxViewHeight")));
                // A dynamic resource, unlike the looked-up values above, follows later changes to
                // ColorThemeDisabled.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
                separator.Margin = new Thickness(20, 0, 20, 24);
                stack.Children.Add(separator);

                content.Content = stack;
                return content;
            }

            /// <summary>
            /// Returns null when neither dictionary has the key, so the (Color) and (double) casts
            /// above would throw on a missing key.
            /// </summary>
            private object FindResource(string key)
            {
                object value;
                if (root?.Resources != null && root.Resources.TryGetValue(key, out value))
                    return value;
                var application = Xamarin.Forms.Application.Current;
                if (application?.Resources != null && application.Resources.TryGetValue(key, out value))
                    return value;
                return null;
            }

            internal sealed partial class VoucherItemTemplate
            {
                internal object[] parentValues;
                internal OfferExtraPage root;

                /// <summary>
                /// Each call builds a fresh row view from the page's template.
                /// </summary>
                internal object LoadDataTemplate() => root.CreateExtraTemplate().CreateContent();
            }
        }
    }
}
