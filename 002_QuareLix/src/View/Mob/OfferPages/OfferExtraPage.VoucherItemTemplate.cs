/*
 * Builds the item template for a list of extras on the offer page, one small view per bound item.
 * Each item gets a link button, a tappable value label, a call button and two code boxes, all
 * stacked vertically. Every part shows or hides through a boolean property on the item, so one
 * template serves links, plain values, call actions, barcodes and QR codes. Styles are looked up
 * by key through LookupResource, and each code box is built by CreateCodeBox.
 */
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    public partial class OfferExtraPage : BaseContentPage
    {
        private DataTemplate CreateExtraTemplate()
        {
            // The factory lambda runs once per realized item, so each item gets its own views and
            // its own tap recognizer.
            return new DataTemplate(() =>
            {
                var content = new StackLayout();

                var goToButton = new MOButton
                {
                    Style = (Style)LookupResource("AccentStyle"),
                    Text = Translate(Str.PageOfferDetailsGoTo),
                    Margin = new Thickness(20d, 0d, 20d, 13d)
                };
                goToButton.SetBinding(VisualElement.IsVisibleProperty, "IsLink");
                goToButton.SetBinding(MOButton.CommandProperty, "LinkVoucherButtonTappedCommand");
                // The "." path binds the item itself, so the item's command receives the item it
                // belongs to.
                goToButton.SetBinding(MOButton.CommandParameterProperty, ".");
                content.Children.Add(goToButton);

                var valueLabel = new Label
                {
                    Style = (Style)LookupResource("OfferHeaderLabelBoldStyle"),
                    Margin = new Thickness(20d, 0d, 20d, 13d),
                    HorizontalOptions = LayoutOptions.Center
                };
                valueLabel.SetBinding(VisualElement.IsVisibleProperty, "IsChar");
                valueLabel.SetBinding(Label.TextProperty, "Value");
                var valueTap = new TapGestureRecognizer();
                // Unlike the buttons, which bind to commands on the item, the label tap goes to a
                // handler on the page.
                valueTap.Tapped += OnValueClicked;
                valueLabel.GestureRecognizers.Add(valueTap);
                content.Children.Add(valueLabel);

                var callButton = new MOButton
                {
                    Style = (Style)LookupResource("OutlineStyle"),
                    Text = Translate(Str.PageOfferDetailsCall),
                    Margin = new Thickness(20d, 0d, 20d, 13d)
                };
                callButton.SetBinding(VisualElement.IsVisibleProperty, "IsAnticost");
                callButton.SetBinding(MOButton.CommandProperty, "CallAnticostButtonTappedCommand");
                callButton.SetBinding(MOButton.CommandParameterProperty, ".");
                content.Children.Add(callButton);

                // Both boxes render the same Value the label shows. Only the IsBarcode and
                // IsQRCode flags decide which box appears.
                content.Children.Add(CreateCodeBox("IsBarcode", BarcodeType.BarCode, new Thickness(10d, 10d, 10d, 13d)));
                content.Children.Add(CreateCodeBox("IsQRCode", BarcodeType.QRCode, new Thickness(0d, 0d, 0d, 13d)));

                return new ContentView { Content = content };
            });
        }

        private Grid CreateCodeBox(string visibilityPath, BarcodeType codeType, Thickness imageMargin)
        {
            var box = new Grid
            {
                Margin = new Thickness(5d, 5d, 5d, 5d)
            };
            // A dynamic resource re-applies the colour if the ColorThemeBox entry is replaced
            // later.
            box.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
            box.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);

            var background = new StackLayout
            {
                BackgroundColor = Color.White
            };

            var codeImage = new BarCodeImage
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = imageMargin
            };
            // The code type is set directly, not bound, because it is fixed per box rather than
            // taken from the item.
            codeImage.SetValue(BarCodeImage.BarcodeTypeProperty, codeType);
            codeImage.SetBinding(BarCodeImage.TextToConvertProperty, "Value");

            background.Children.Add(codeImage);
            box.Children.Add(background);
            return box;
        }

        private object LookupResource(string key)
        {
            object value;
            // Page resources are checked first, so a page entry overrides an application entry
            // with the same key.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // When no entry is found, the (Style) casts above yield null and the element keeps its
            // default style.
            return null;
        }
    }
}
