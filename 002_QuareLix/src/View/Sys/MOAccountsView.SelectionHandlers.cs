/*
 * Builds the account list rows in code and handles their taps. Each row shows an avatar or themed
 * logo, the product name and type, and a radio button bound to the item's LastUsage value. Tapping
 * the radio button hands the account from the button to OnItemSelected. Tapping elsewhere on a row
 * asks appGeneralViewModel for the select-account popup. Resources used by the template are
 * resolved by GetStaticResource, which checks the view's dictionary first and then the
 * application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;
using QuareLix.Utils.Extensions;
using QuareLix.Utils.Behavior;
using QuareLix.Utils.Effects;
using QuareLix.View.Form;
using System;
using Xamarin.Forms.Internals;
using QuareLix.Networking.Data;
using QuareLix.ViewModel;
using QuareLix.Services.Rest;
using QuareLix.Helpers;
using QuareLix.Services;
using QuareLix.Data.Common;
using QuareLix.Models;
using PCLStorage;
using QuareLix.Utils;

namespace QuareLix.View.Sys
{
    /// <summary>
    /// Provides view for the accounts list
    /// </summary>
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class MOAccountsView : ContentView
    {
        public MOAccountsView ()
        {   
            // Loads the XAML-declared part of the view; members defined there are set only after
            // this call.
            InitializeComponent ();
        }

        /// <summary>
        /// Occurs when Account Selected button pressed
        /// </summary>
        public void Handle_OnRadioTapped (object sender, EventArgs args)
        {
            // Any sender that is not an MORadioButton casts to null here and the tap is dropped.
            var radioButton = sender as MORadioButton;
            if (radioButton == null)
                return;

            // The account passed on is obtained from the tapped button through the
            // Handle<MOAccountMode>() extension, not from a binding context.
            OnItemSelected (radioButton.Handle<MOAccountMode> ());
        }

        /// <summary>
        ///  Occurs when item tapped
        /// </summary>
        public void OnItem_Tapped (object sender, EventArgs args)
        {
            // The sender is the row grid, which inherits its BindingContext from the template
            // item; rows bound to anything other than an MOAccountMode do nothing.
            var layoutBoundContext = (sender as BindableObject);
            if (null == layoutBoundContext || !(layoutBoundContext.BindingContext is MOAccountMode))
                return;

            // The tapped account itself is not passed; only the select-account request value and
            // this view go to OnRequestPopupPage.
            appGeneralViewModel.OnRequestPopupPage (ServicedViewModel.OnRequestViewSelectAccount,this);
        }

        /// <summary>
        /// Creates the template of a single account row
        /// </summary>
        private DataTemplate CreateAccountItemTemplate ()
        {
            // The factory lambda runs once per row the list creates, so every row gets its own
            // controls and its own event subscriptions.
            return new DataTemplate (() =>
            {
                var itemLayout = new StackLayout
                {
                    Margin = new Thickness (16, 0, 16, 0)
                };

                var separator = new BoxView ();
                // The binding source is the BoxViewHeight resource value itself (path "."),
                // converted by PxToScaledSizeConverter, so the row's data never affects the
                // separator height.
                separator.SetBinding (VisualElement.HeightRequestProperty,
                    new Binding (".",
                        converter: (IValueConverter)GetStaticResource ("PxToScaledSizeConverter"),
                        source: GetStaticResource ("BoxViewHeight")));
                // A dynamic resource, so existing rows pick up a change to ColorThemeBox without
                // being rebuilt.
                separator.SetDynamicResource (VisualElement.BackgroundColorProperty, "ColorThemeBox");
                itemLayout.Children.Add (separator);

                var itemGrid = new Grid
                {
                    BackgroundColor = Color.Transparent
                };

                var itemTapGesture = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // A single tap anywhere on the grid outside the radio button routes to
                // OnItem_Tapped.
                itemTapGesture.Tapped += OnItem_Tapped;
                itemGrid.GestureRecognizers.Add (itemTapGesture);

                // Column 0 sizes to the image, column 1 takes all remaining width for the text,
                // column 2 sizes to the radio button.
                itemGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
                itemGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

                var avatarImage = new MOCircleImage
                {
                    Margin = new Thickness (0, 11, 0, 11),
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 48,
                    HeightRequest = 48,
                    Aspect = Aspect.Fill
                };
                // Both images sit in row 0 and the default column 0, so they overlap; the logo is
                // added later and drawn over the avatar whenever it is visible.
                Grid.SetRow (avatarImage, 0);
                avatarImage.SetBinding (Image.SourceProperty, "UserAvatar");
                itemGrid.Children.Add (avatarImage);

                var logoImage = new ThemedImage
                {
                    Margin = new Thickness (0, 11, 0, 11),
                    WidthRequest = 48,
                    HeightRequest = 48,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow (logoImage, 0);
                logoImage.SetValue (ThemedImage.IsThemedProperty, true);
                logoImage.SetBinding (ThemedImage.ThemedSourceProperty, "UserImage");
                // Visibility follows the item's IsUserLogoVisiblity value, which decides whether
                // the logo or the avatar shows.
                logoImage.SetBinding (VisualElement.IsVisibleProperty, "IsUserLogoVisiblity");
                itemGrid.Children.Add (logoImage);

                var textLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness (8, 0, 0, 0),
                    Padding = new Thickness (0)
                };
                Grid.SetColumn (textLayout, 1);

                var productNameLabel = new Label
                {
                    Margin = new Thickness (0, 4, 0, 0),
                    VerticalOptions = LayoutOptions.End
                };
                productNameLabel.SetBinding (Label.TextProperty, "ProductName");
                productNameLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemePrimary");
                // A missing LabelBoldStyle resource gives a null style rather than an error.
                productNameLabel.Style = (Style)GetStaticResource ("LabelBoldStyle");
                productNameLabel.LineBreakMode = LineBreakMode.TailTruncation;
                textLayout.Children.Add (productNameLabel);

                var productTypeLabel = new Label
                {
                    Margin = new Thickness (0, 0, 0, 0),
                    VerticalOptions = LayoutOptions.Start
                };
                productTypeLabel.SetBinding (Label.TextProperty, "ProductType");
                productTypeLabel.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
                // FontSize13 must exist as a boxed double; a missing key yields null and unboxing
                // it throws while the row is being built.
                productTypeLabel.FontSize = (double)GetStaticResource ("FontSize13");
                productTypeLabel.LineBreakMode = LineBreakMode.CharacterWrap;
                textLayout.Children.Add (productTypeLabel);

                itemGrid.Children.Add (textLayout);

                var selectRadioButton = new QuareLix.Controls.RadioButton
                {
                    Margin = new Thickness (0, 0, 0, 0),
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn (selectRadioButton, 2);
                // The selected look follows the item's LastUsage value, while AvailableState is
                // fixed to true for every row.
                selectRadioButton.SetBinding (QuareLix.Controls.RadioButton.RadioStateProperty, "LastUsage");
                selectRadioButton.SetValue (QuareLix.Controls.RadioButton.AvailableStateProperty, true);
                // Radio taps go to Handle_OnRadioTapped, separately from the grid tap that opens
                // the popup.
                selectRadioButton.OnRadioTapped += Handle_OnRadioTapped;
                itemGrid.Children.Add (selectRadioButton);

                itemLayout.Children.Add (itemGrid);

                return new ContentView
                {
                    Content = itemLayout
                };
            });
        }

        /// <summary>
        /// Looks up a resource in the view's and the application's resources
        /// </summary>
        private object GetStaticResource (string key)
        {
            object value;
            // The view's own dictionary is checked first, so a key defined there overrides the
            // application-wide one.
            if (Resources != null && Resources.TryGetValue (key, out value))
                return value;

            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
                return value;

            // Neither dictionary holds the key; callers casting the result get null or, for value
            // types, an exception.
            return null;
        }
    }
}
