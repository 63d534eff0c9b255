/*
 * Builds the voucher section of the offer details page in code. A title, a repeater of voucher
 * items, a date line and a divider are stacked inside a ContentView. The repeater and the date
 * line bind to the page's BindingContext. Styles, colours and sizes are looked up by key, first in
 * the page's resources and then in the application's.
 */
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferDetailsPage : BaseContentPage
    {
        private object LoadVouchersTemplate()
        {
            // The title text is taken once from the TranslateExtension when the section is built,
            // not through a binding.
            var titleLabel = new Label
            {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = Str.vODPRabatCodeVoucherTitleText }).ProvideValue(null),
                Style = (Style)FindResourceValue("OfferHeaderLabelBoldStyle"),
                Margin = new Thickness(20, 0, 20, 13)
            };

            var vouchersRepeater = new RepeaterView();
            vouchersRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "Vouchers");
            vouchersRepeater.Spacing = 0;
            // The DataTemplate calls this factory for each voucher, so every item gets its own
            // OfferVoucherItemView.
            vouchersRepeater.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(LoadVoucherItemTemplate));

            var dateLabel = new Label
            {
                Margin = new Thickness(20, 0, 20, 23),
                HorizontalOptions = LayoutOptions.Center,
                TextColor = (Color)FindResourceValue("ColorThemeSecondary"),
                FontSize = (double)FindResourceValue("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            // Only the first voucher's date description is shown, under the whole list.
            dateLabel.SetBinding(Label.TextProperty, "Vouchers[0].VoucherDateDesc");

            var divider = new BoxView
            {
                Margin = new Thickness(20, 0, 20, 24)
            };
            // Path "." binds to the BoxViewHeight resource itself, and the converter turns that
            // value into the divider's height.
            divider.SetBinding(VisualElement.HeightRequestProperty, new Binding(
                ".",
                converter: (IValueConverter)FindResourceValue("PxToScaledSizeConverter"),
                source: FindResourceValue("BoxViewHeight")));
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");

            var stack = new StackLayout();
            stack.Children.Add(titleLabel);
            stack.Children.Add(vouchersRepeater);
            stack.Children.Add(dateLabel);
            stack.Children.Add(divider);

            return new ContentView { Content = stack };
        }

        private object LoadVoucherItemTemplate() => new OfferVoucherItemView();

        /// <summary>
        /// Page resources win over application resources with the same key, and null is returned
        /// when neither has it; the Color and double casts above need their keys to resolve.
        /// </summary>
        private object FindResourceValue(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
