/*
 * Builds the page's view tree in code: a scroll view holding an error tile and a content panel.
 * Inside the panel, the bound flag bIsCaseSend shows either the summary of a sent request or,
 * through an inverting converter, the form for a new one. Text inputs bind two-way to view model
 * properties, each dropdown takes its binding context from the view model, and the buttons bind
 * commands. The constructor builds the tree first and then sets the view model as the binding
 * context.
 */
using QuareLix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Fix
{
    public partial class HoDServiceReportPageFix : BaseFixContentPage
    {
        /// <summary>
        /// These are assigned while the tree is built and registered by name in the page's name
        /// scope.
        /// </summary>
        private MOTextInput vFieldName, vFieldEmail, vFieldNumber, vFieldDesc;
        private FakeDropDown vSpinnerSymptoms, vSpinnerTimeFrom, vSpinnerTimeTo;

        public HoDServiceReportPageFix() : base()
        {
            InitializeComponent();
            // Bindings made in InitializeComponent resolve against this view model only once it
            // becomes the BindingContext.
            _viewModel = new QuareLix.ViewModel.Fix.HoDServiceReportPageFixViewModel();
            BindingContext = _viewModel;
            SetPageColors();
        }

        private void InitializeComponent()
        {
            var scope = new NameScope();
            NameScope.SetNameScope(this, scope);
            this.Resources = new ResourceDictionary();

            var scroller = new ScrollView { IsClippedToBounds = true };

            var root = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            root.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorThemeBackground");

            var tileError = new TileError { Margin = new Thickness(13, 13, 13, 0) };
            tileError.SetBinding(TileError.DataProperty, new Binding("ErrorData"));
            tileError.SetBinding(VisualElement.IsVisibleProperty, new Binding("ErrorVisibility"));
            root.Children.Add(tileError);

            var contentPanel = new StackLayout { Margin = new Thickness(16, 16, 16, 16) };
            contentPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("bIsContent"));

            // Summary of a request that has already been sent
            var summaryPanel = new StackLayout();
            summaryPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("bIsCaseSend"));

            var summaryHeader = new Label
            {
                Margin = new Thickness(0, 0, 0, 15),
                Text = TranslateText(Str.PageHodFormSummaryHeader),
                Style = (Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle")
            };
            summaryPanel.Children.Add(summaryHeader);

            var summaryServiceCaption = new Label
            {
                Text = TranslateText(Str.PageHodMiscChosenService),
                FontSize = (double)FindStaticResource("FontSize14")
            };
            summaryServiceCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            summaryPanel.Children.Add(summaryServiceCaption);

            summaryPanel.Children.Add(CreateServiceTitleLabel());

            var summarySymptomCaption = new Label
            {
                Text = TranslateText(Str.PageHodFormSummarySymptom),
                FontSize = (double)FindStaticResource("FontSize14"),
                Margin = new Thickness(0, 15, 0, 0)
            };
            summarySymptomCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            summaryPanel.Children.Add(summarySymptomCaption);

            var summarySymptomValue = new Label();
            summarySymptomValue.SetBinding(Label.TextProperty, new Binding("bCaseSymptomName"));
            summarySymptomValue.Style = (Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle");
            summaryPanel.Children.Add(summarySymptomValue);

            var summaryNumberCaption = new Label
            {
                Text = TranslateText(Str.PageHodFormSummaryNumber),
                FontSize = (double)FindStaticResource("FontSize14"),
                Margin = new Thickness(0, 15, 0, 0)
            };
            summaryNumberCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            summaryPanel.Children.Add(summaryNumberCaption);

            var summaryNumberValue = new Label();
            summaryNumberValue.SetBinding(Label.TextProperty, new Binding("bCaseNumber"));
            summaryNumberValue.Style = (Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle");
            summaryPanel.Children.Add(summaryNumberValue);

            var summaryInfo = new Label
            {
                Text = TranslateText(Str.PageHodFormSummaryInfo),
                FontSize = (double)FindStaticResource("FontSize14"),
                Margin = new Thickness(0, 15, 0, 0)
            };
            summaryPanel.Children.Add(summaryInfo);

            var closeButtonHolder = new StackLayout
            {
                Margin = new Thickness(0, 20, 0, 0),
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.Center
            };
            var btnClose = new MOButton { Text = TranslateText(Str.PageHodFormSSummaryBtnClose) };
            btnClose.SetBinding(MOButton.CommandProperty, new Binding("bHoDServiceFormReturnCommand"));
            btnClose.Style = (Xamarin.Forms.Style)FindStaticResource("AccentStyle");
            closeButtonHolder.Children.Add(btnClose);
            summaryPanel.Children.Add(closeButtonHolder);
            contentPanel.Children.Add(summaryPanel);

            // Form for a new request
            var formHolder = new StackLayout();
            formHolder.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("bIsCaseSend", converter: (IValueConverter)FindStaticResource("UIInvertBoolenConverter")));

            var formPanel = new StackLayout();
            formPanel.SetBinding(VisualElement.IsVisibleProperty, new Binding("bIsFormVisible"));

            var formHeader = new Label
            {
                Margin = new Thickness(0, 0, 0, 10),
                Text = TranslateText(Str.PageHodFormHeader),
                Style = (Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle")
            };
            formPanel.Children.Add(formHeader);

            var formServiceCaption = new Label
            {
                Text = TranslateText(Str.PageHodMiscChosenService),
                FontSize = (double)FindStaticResource("FontSize14")
            };
            formServiceCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            formPanel.Children.Add(formServiceCaption);

            formPanel.Children.Add(CreateServiceTitleLabel());

            var warningLabel = new Label
            {
                Margin = new Thickness(0, 9, 0, 9),
                Text = TranslateText(Str.PageHodFormWarning),
                FontSize = (double)FindStaticResource("FontSize14")
            };
            warningLabel.SetDynamicResource(Label.TextColorProperty, "ColorThemeDanger");
            formPanel.Children.Add(warningLabel);

            var fieldsPanel = new StackLayout
            {
                Spacing = 10,
                Margin = new Thickness(0, 0, 0, 10)
            };

            vFieldName = CreateTextInput("bCaseContactName", Str.PageHodFormFieldName);
            RegisterElementName(scope, "vFieldName", vFieldName);
            fieldsPanel.Children.Add(vFieldName);

            vFieldEmail = CreateTextInput("bCaseContactEmail", Str.PageHodFormFieldEmail);
            vFieldEmail.SetValue(MOTextInput.KeyboardProperty, Keyboard.Email);
            RegisterElementName(scope, "vFieldEmail", vFieldEmail);
            fieldsPanel.Children.Add(vFieldEmail);

            vFieldNumber = CreateTextInput("bPhoneNumber", Str.PageHodFormFieldNumber);
            vFieldNumber.SetValue(MOTextInput.KeyboardProperty, Keyboard.Telephone);
            RegisterElementName(scope, "vFieldNumber", vFieldNumber);
            fieldsPanel.Children.Add(vFieldNumber);

            vFieldDesc = CreateTextInput("bCaseFaultDescription", Str.PageHodFormFieldDesc);
            RegisterElementName(scope, "vFieldDesc", vFieldDesc);
            fieldsPanel.Children.Add(vFieldDesc);

            formPanel.Children.Add(fieldsPanel);

            var symptomCaption = new Label
            {
                Text = TranslateText(Str.PageHodFormChooseSymptom),
                FontSize = (double)FindStaticResource("FontSize10")
            };
            symptomCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            formPanel.Children.Add(symptomCaption);

            vSpinnerSymptoms = new FakeDropDown
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            vSpinnerSymptoms.SetBinding(BindableObject.BindingContextProperty, new Binding("bFakeDropdownCtxSymptoms"));
            RegisterElementName(scope, "vSpinnerSymptoms", vSpinnerSymptoms);
            formPanel.Children.Add(vSpinnerSymptoms);

            var hoursCaption = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                Text = TranslateText(Str.PageHodFormFieldHours),
                FontSize = (double)FindStaticResource("FontSize10")
            };
            hoursCaption.SetDynamicResource(Label.TextColorProperty, "ColorThemeSecondary");
            formPanel.Children.Add(hoursCaption);

            var hoursGrid = new Grid { HorizontalOptions = LayoutOptions.CenterAndExpand };
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            hoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });

            var hoursFromLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                FontSize = (double)FindStaticResource("FontSize14"),
                Text = TranslateText(Str.PageHodFormFieldHoursFrom)
            };
            hoursGrid.Children.Add(hoursFromLabel);

            vSpinnerTimeFrom = new FakeDropDown
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(vSpinnerTimeFrom, 1);
            vSpinnerTimeFrom.SetBinding(BindableObject.BindingContextProperty, new Binding("bFakeDropdownCtxTimeFrom"));
            RegisterElementName(scope, "vSpinnerTimeFrom", vSpinnerTimeFrom);
            hoursGrid.Children.Add(vSpinnerTimeFrom);

            var hoursToLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Text = TranslateText(Str.PageHodFormFieldHoursTo),
                FontSize = (double)FindStaticResource("FontSize14")
            };
            Grid.SetColumn(hoursToLabel, 2);
            hoursGrid.Children.Add(hoursToLabel);

            vSpinnerTimeTo = new FakeDropDown
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(vSpinnerTimeTo, 3);
            vSpinnerTimeTo.SetBinding(BindableObject.BindingContextProperty, new Binding("bFakeDropdownCtxTimeTo"));
            RegisterElementName(scope, "vSpinnerTimeTo", vSpinnerTimeTo);
            hoursGrid.Children.Add(vSpinnerTimeTo);

            formPanel.Children.Add(hoursGrid);

            var sendButtonHolder = new StackLayout
            {
                Margin = new Thickness(0, 20, 0, 0),
                WidthRequest = 250,
                HorizontalOptions = LayoutOptions.Center
            };
            var btnSend = new MOButton();
            btnSend.Style = (Xamarin.Forms.Style)FindStaticResource("OutlineStyle");
            btnSend.Text = TranslateText(Str.PageHodFormBtnSend);
            btnSend.SetBinding(MOButton.CommandProperty, new Binding("bHoDServiceFormSendCommand"));
            sendButtonHolder.Children.Add(btnSend);
            formPanel.Children.Add(sendButtonHolder);

            formHolder.Children.Add(formPanel);
            contentPanel.Children.Add(formHolder);
            root.Children.Add(contentPanel);

            scroller.Content = root;
            this.Content = scroller;
        }

        private XLabel CreateServiceTitleLabel()
        {
            var label = new XLabel();
            label.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");

            var formatted = new XFormattedString();
            var titleSpan = new XSpan();
            titleSpan.SetBinding(XSpan.TextProperty, new Binding("Title"));
            titleSpan.FontFamily = (string)FindStaticResource("FontHelveticaBold");
            formatted.BindableSpans.Add(titleSpan);

            var numberSpan = new XSpan();
            // The number follows the title in parentheses, so a Number of 12 shows as " (12)".
            numberSpan.SetBinding(XSpan.TextProperty, new Binding("Number", stringFormat: " ({0})"));
            formatted.BindableSpans.Add(numberSpan);

            label.SetValue(Label.FormattedTextProperty, formatted);
            return label;
        }

        private MOTextInput CreateTextInput(string path, Str textKey)
        {
            var input = new MOTextInput();
            input.SetBinding(MOTextInput.TextProperty, new Binding(path, BindingMode.TwoWay));
            input.InfoMessage = TranslateText(textKey);
            // The info message reuses the hint's translated text.
            input.SetValue(MOTextInput.InfoTypeProperty, MessageType.Error);
            input.HintText = TranslateText(textKey);
            input.HorizontalOptions = LayoutOptions.FillAndExpand;
            return input;
        }

        private static string TranslateText(Str key)
        {
            var extension = new TranslateExtension { Text = key };
            // The extension gets no service provider, so it must not need one.
            return (string)((IMarkupExtension)extension).ProvideValue(null);
        }

        private object FindStaticResource(string key)
        {
            object value;
            // The page's own dictionary is replaced with an empty one at startup, so lookups
            // normally fall through to the application's resources.
            if (this.Resources != null && this.Resources.TryGetValue(key, out value))
                return value;
            return Application.Current.Resources[key];
        }

        private static void RegisterElementName(INameScope scope, string name, Element element)
        {
            scope.RegisterName(name, element);
            // A StyleId that is already set is kept.
            if (element.StyleId == null)
                element.StyleId = name;
        }
    }
}
