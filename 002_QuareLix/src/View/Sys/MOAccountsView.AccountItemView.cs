/*
 * Builds in code the view for one account entry. It has a themed divider, a header with the bound
 * Name and Number beside a tappable logout label, and a repeater over the entry's UserProducts.
 * CreateAccountItemView gets every style, size and brush key through FindStaticResource. The
 * returned view binds to Name, Number and UserProducts on its binding context.
 */
using QuareLix.Controls;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
    public partial class MOAccountsView : ContentView
    {
        #region Templates

        private Xamarin.Forms.View CreateAccountItemView()
        {
            var divider = new BoxView();
            // Path "." binds to the BoxViewHeight resource object itself, and
            // PxToScaledSizeConverter turns it into the height. A missing key passes null as the
            // converter or source.
            divider.SetBinding(VisualElement.HeightRequestProperty,
                new Binding(".",
                    converter: (IValueConverter)FindStaticResource("PxToScaledSizeConverter"),
                    source: FindStaticResource("BoxViewHeight")));
            // A dynamic resource keeps the colour following later changes to ColorThemeBox.
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");

            var nameLabel = new Label
            {
                Margin = new Thickness(8, 16, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)FindStaticResource("LabelBoldStyle"),
                LineBreakMode = LineBreakMode.CharacterWrap
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");
            nameLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeOrange");

            var numberLabel = new Label
            {
                Margin = new Thickness(8, 0, 0, 16),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = (double)FindStaticResource("FontSize16")
            };
            numberLabel.SetBinding(Label.TextProperty, "Number");
            numberLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");

            var labelsStack = new StackLayout
            {
                Children = { nameLabel, numberLabel }
            };
            Grid.SetColumn(labelsStack, 0);

            // The star column takes the width the logout column leaves, and the auto column is
            // sized to the logout label.
            var headerGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            headerGrid.Children.Add(labelsStack);
            var logoutLayout = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand };
            logoutLayout.Children.Add(new Label { Text = Str.Logout.Value(), Style = (Style)FindStaticResource("OrangeTextButtonStyle"), Margin = new Thickness(0, 16, 0, 16) });
            var logoutTap = new TapGestureRecognizer();
            // A tap anywhere in logoutLayout, including its 16-unit label margins, raises
            // OnContextMenu_Tapped.
            logoutTap.Tapped += OnContextMenu_Tapped;
            logoutLayout.GestureRecognizers.Add(logoutTap);
            Grid.SetColumn(logoutLayout, 1);
            headerGrid.Children.Add(logoutLayout);

            var headerStack = new StackLayout
            {
                Margin = new Thickness(16, 0, 16, 0),
                Children = { divider, headerGrid }
            };

            var productsRepeater = new RepeaterView();
            productsRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "UserProducts");
            // Each product row comes from UserProductTemplate.LoadDataTemplate, with root set to
            // this view and an empty parentValues array.
            productsRepeater.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(new AccountItemTemplate.UserProductTemplate { root = this, parentValues = new object[0] }.LoadDataTemplate));

            var productsStack = new StackLayout
            {
                Children = { productsRepeater }
            };

            return new ContentView
            {
                Content = new StackLayout
                {
                    Children = { headerStack, productsStack }
                }
            };
        }

        /// <summary>
        /// Searches this view's Resources before the application's, so a local key shadows an
        /// application key of the same name. It returns null when neither has the key or when
        /// Application.Current is null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        #endregion
    }
}
