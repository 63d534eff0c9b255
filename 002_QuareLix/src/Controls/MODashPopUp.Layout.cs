/*
 * Builds the popup's view tree in code: a centered themed frame with a title row and close icon,
 * then a body whose image, control area, descriptions and lists appear only when their bound
 * view-model properties are set, and finally two styled buttons. Static resources come from the
 * application dictionary, so it must be loaded before InitializeComponent runs.
 */
using Rg.Plugins.Popup.Pages;
using SimpleInjector;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    public partial class MODashPopUp : PopupPage
    {
        private Grid xFrame;
        private ThemedImage CloseButton;
        private StackLayout ControlContent;
        private StackLayout xStackLayoutButtons;
        private MOButton xButtonPopUp;
        private MOButton xButton2PopUp;

        private void InitializeComponent()
        {
            AutomationProperties.SetIsInAccessibleTree(this, true);

            var rootLayout = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(16)
            };
            var frameGrid = new Grid();

            xFrame = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            xFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBox");
            frameGrid.Children.Add(xFrame);

            var contentLayout = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // Header: title and close icon
            var headerGrid = new Grid
            {
                Margin = new Thickness(16, 16, 16, 0),
                MinimumHeightRequest = 20
            };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });

            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = (double)GetStaticResource("FontSize20")
            };
            titleLabel.SetBinding(Label.TextProperty, "PopUpTitle");
            Grid.SetColumn(titleLabel, 1);
            AutomationProperties.SetIsInAccessibleTree(titleLabel, true);
            headerGrid.Children.Add(titleLabel);

            CloseButton = new ThemedImage
            {
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetColumn(CloseButton, 2);
            CloseButton.SetValue(ThemedImage.ThemedSourceProperty, "close_x");
            CloseButton.SetValue(ThemedImage.IsThemedProperty, true);
            AutomationProperties.SetIsInAccessibleTree(CloseButton, true);
            var closeTap = new TapGestureRecognizer();
            closeTap.Tapped += ClosePopup;
            CloseButton.GestureRecognizers.Add(closeTap);
            headerGrid.Children.Add(CloseButton);
            contentLayout.Children.Add(headerGrid);

            // Body
            var bodyGrid = new Grid();
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var mainLayout = new StackLayout { Margin = new Thickness(20, 10, 20, 0) };
            Grid.SetRow(mainLayout, 0);

            var popUpImage = new ThemedImage
            {
                WidthRequest = 72,
                HeightRequest = 72,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            popUpImage.SetBinding(VisualElement.IsVisibleProperty, "bImageVisibility");
            popUpImage.SetBinding(ThemedImage.ThemedSourceProperty, "Image");
            popUpImage.SetBinding(ThemedImage.IsThemedProperty, "bImageThemed");
            mainLayout.Children.Add(popUpImage);

            var imageDivider = CreateDivider(new Thickness(0, 12, 0, 0));
            imageDivider.SetBinding(VisualElement.IsVisibleProperty, "bImageVisibility");
            mainLayout.Children.Add(imageDivider);

            ControlContent = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            ControlContent.SetBinding(VisualElement.IsVisibleProperty, "bControlVisibility");
            mainLayout.Children.Add(ControlContent);

            var controlDivider = CreateDivider(new Thickness(0, 12, 0, 0));
            controlDivider.SetBinding(VisualElement.IsVisibleProperty, "bControlVisibility");
            mainLayout.Children.Add(controlDivider);

            // Top description
            var topDescriptionLayout = new StackLayout { Margin = new Thickness(0, 12, 0, 0) };
            topDescriptionLayout.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bTopDescription", "UIContentVisibilityConverter"));
            var topDescriptionLabel = new Label
            {
                FontSize = (double)GetStaticResource("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap,
                Margin = new Thickness(0, 12, 0, 0)
            };
            topDescriptionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            topDescriptionLabel.SetBinding(Label.TextProperty, "bTopDescription");
            topDescriptionLayout.Children.Add(topDescriptionLabel);
            topDescriptionLayout.Children.Add(CreateDivider(new Thickness(0, 12, 0, 0)));
            mainLayout.Children.Add(topDescriptionLayout);

            // Lists
            var listsLayout = new StackLayout();

            var templateHeaderGrid = new Grid();
            templateHeaderGrid.SetBinding(VisualElement.IsVisibleProperty, "bIsTemplated");
            var templateHeaderLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };

            var templateSubTitleLabel = new Label
            {
                Margin = new Thickness(0, 16, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = (double)GetStaticResource("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            templateSubTitleLabel.SetBinding(Label.TextProperty, "TemplateSubTitle");
            templateSubTitleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            templateSubTitleLabel.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("TemplateSubTitle", "UIContentVisibilityConverter"));
            templateHeaderLayout.Children.Add(templateSubTitleLabel);

            var templateTitleLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 8),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = (double)GetStaticResource("FontSize28"),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap
            };
            templateTitleLabel.SetBinding(Label.TextProperty, "TemplateTitle");
            templateTitleLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            templateTitleLabel.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("TemplateTitle", "UIContentVisibilityConverter"));
            templateHeaderLayout.Children.Add(templateTitleLabel);

            templateHeaderGrid.Children.Add(templateHeaderLayout);
            listsLayout.Children.Add(templateHeaderGrid);

            var entriesScroll = new ScrollView { BackgroundColor = Color.Transparent };
            var scrollContent = new StackLayout();

            var templatedLayout = new StackLayout();
            templatedLayout.SetBinding(VisualElement.IsVisibleProperty, "bIsTemplated");
            var templatedRepeater = new RepeaterView { Spacing = 0, Margin = new Thickness(0) };
            templatedRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "bTemplatedEntries");
            templatedRepeater.SetBinding(RepeaterView.ItemTemplateProperty, "Template");
            templatedRepeater.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bTemplatedEntries", "UIListVisibilityConverter"));
            templatedLayout.Children.Add(templatedRepeater);
            scrollContent.Children.Add(templatedLayout);

            var templatedDivider = CreateDivider(new Thickness(20, 12, 20, 0));
            templatedDivider.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bTemplatedEntries", "UIListVisibilityConverter"));
            scrollContent.Children.Add(templatedDivider);

            var infoListLayout = new StackLayout();
            infoListLayout.SetBinding(VisualElement.IsVisibleProperty, "bIsInfoList");
            var entriesRepeater = new RepeaterView { Spacing = 0, Margin = new Thickness(0) };
            entriesRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "Entries");
            entriesRepeater.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("Entries", "UIListVisibilityConverter"));
            entriesRepeater.SetValue(RepeaterView.ItemTemplateProperty, CreateLabelValueTemplate());
            infoListLayout.Children.Add(entriesRepeater);
            scrollContent.Children.Add(infoListLayout);

            var entriesDivider = CreateDivider(new Thickness(0, 12, 0, 0));
            entriesDivider.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("Entries", "UIListVisibilityConverter"));
            scrollContent.Children.Add(entriesDivider);

            entriesScroll.Content = scrollContent;
            listsLayout.Children.Add(entriesScroll);

            var packetsScroll = new ScrollView { BackgroundColor = Color.Transparent };
            var packetsRepeater = new RepeaterView { Spacing = 0, Margin = new Thickness(0) };
            packetsRepeater.SetBinding(RepeaterView.ItemsSourceProperty, "bPackets");
            packetsRepeater.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bPackets", "UIListVisibilityConverter"));
            packetsRepeater.SetValue(RepeaterView.ItemTemplateProperty, new DataTemplate(CreateItemView));
            packetsScroll.Content = packetsRepeater;
            listsLayout.Children.Add(packetsScroll);

            var packetsDivider = CreateDivider(new Thickness(0, 0, 0, 0));
            packetsDivider.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bPackets", "UIListVisibilityConverter"));
            listsLayout.Children.Add(packetsDivider);

            mainLayout.Children.Add(listsLayout);

            // Bottom description
            var bottomDescriptionLayout = new StackLayout { Margin = new Thickness(0, 12, 0, 0) };
            bottomDescriptionLayout.SetBinding(VisualElement.IsVisibleProperty, CreateConvertedBinding("bBottomDescription", "UIContentVisibilityConverter"));
            var bottomDescriptionLabel = new Label
            {
                FontSize = (double)GetStaticResource("FontSize14"),
                LineBreakMode = LineBreakMode.WordWrap
            };
            bottomDescriptionLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");
            bottomDescriptionLabel.SetBinding(Label.TextProperty, "bBottomDescription");
            bottomDescriptionLayout.Children.Add(bottomDescriptionLabel);
            bottomDescriptionLayout.Children.Add(CreateDivider(new Thickness(0, 12, 0, 0)));
            mainLayout.Children.Add(bottomDescriptionLayout);

            bodyGrid.Children.Add(mainLayout);

            // Buttons
            xStackLayoutButtons = new StackLayout { Margin = new Thickness(0, 12, 0, 16) };
            Grid.SetRow(xStackLayoutButtons, 1);

            xButtonPopUp = new MOButton
            {
                Style = (Style)GetStaticResource("AccentStyle"),
                Margin = new Thickness(16, 0, 16, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            AutomationProperties.SetIsInAccessibleTree(xButtonPopUp, true);
            xStackLayoutButtons.Children.Add(xButtonPopUp);

            xButton2PopUp = new MOButton
            {
                Style = (Style)GetStaticResource("OutlineStyle"),
                Margin = new Thickness(16, 0, 16, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            AutomationProperties.SetIsInAccessibleTree(xButton2PopUp, true);
            xStackLayoutButtons.Children.Add(xButton2PopUp);

            bodyGrid.Children.Add(xStackLayoutButtons);
            contentLayout.Children.Add(bodyGrid);
            frameGrid.Children.Add(contentLayout);
            rootLayout.Children.Add(frameGrid);

            Content = rootLayout;
        }

        private static object GetStaticResource(string key)
        {
            return Application.Current.Resources[key];
        }

        private static Binding CreateConvertedBinding(string path, string converterKey)
        {
            return new Binding(path, converter: (IValueConverter)GetStaticResource(converterKey));
        }

        private static BoxView CreateDivider(Thickness margin)
        {
            var divider = new BoxView { Margin = margin };
            // Path "." binds to the BoxViewHeight resource itself, so the pixel value passes
            // through the scaling converter once.
            divider.SetBinding(VisualElement.HeightRequestProperty,
                new Binding(".", converter: (IValueConverter)GetStaticResource("PxToScaledSizeConverter"), source: GetStaticResource("BoxViewHeight")));
            divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
            return divider;
        }
    }
}
