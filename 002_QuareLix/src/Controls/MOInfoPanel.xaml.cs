/*
 * A reusable view that shows one status message as an icon beside a text label. Each bindable
 * property copies its new value straight into the XAML-defined MessageLabel or MessageIcon through
 * a change callback, while ShowMessage and ClearMessage write the same controls directly, so
 * whichever route runs last wins. The error, warning and info icon sources are static, shared by
 * every instance, and loaded by the first constructor that finds any of them missing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Utils;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOInfoPanel : ContentView
    {
        /// <summary>
        /// The callback runs only when Type actually changes, so the default None never clears
        /// anything on its own; setting None later clears both icon and text.
        /// </summary>
        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(propertyName: "Type", returnType: typeof(MessageType), declaringType: typeof(MOInfoPanel),
                defaultValue: MessageType.None, propertyChanged: OnTypeChanged);

        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create(propertyName: "Message", returnType: typeof(string), declaringType: typeof(MOInfoPanel),
                defaultValue: string.Empty, propertyChanged: OnMessageChanged);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(propertyName: "TextColor", returnType: typeof(Color), declaringType: typeof(MOInfoPanel),
                defaultValue: Common.GetResources<Color>("ColorThemePrimary"), propertyChanged: OnTextColorChanged);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(propertyName: "FontSize", returnType: typeof(double), declaringType: typeof(MOInfoPanel),
                defaultValue: Common.GetResources<double>("FontSize12"), propertyChanged: OnFontSizeChanged);

        public MessageType Type
        {
            get => (MessageType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        private static ImageSource ErrorImageSource { get; set; }

        private static ImageSource WarningImageSource { get; set; }

        private static ImageSource InfoImageSource { get; set; }

        /// <summary>
        /// Reads Type back from the instance rather than using newValue; after the change both hold
        /// the same value.
        /// </summary>
        private static void OnTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOInfoPanel).SetIcon((bindable as MOInfoPanel).Type);
        }

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        private static void OnMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOInfoPanel).MessageLabel.Text = (string)newValue;
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        private static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOInfoPanel).MessageLabel.TextColor = (Color)newValue;
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        private static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOInfoPanel).MessageLabel.FontSize = (double)newValue;
        }

        public MOInfoPanel()
        {
            InitializeComponent();

            // Any single null reloads all three icons, keeping the shared set consistent.
            if (ErrorImageSource == null || WarningImageSource == null || InfoImageSource == null)
            {
                LoadIconResources();
            }
        }

        public void ShowMessage(MessageType type, string message)
        {
            SetIcon(type);

            // Writes the label directly without touching Type or Message, so those properties keep
            // their old values and setting Message back to that value won't fire the callback to
            // restore its text.
            MessageLabel.Text = message;
        }

        public void ClearMessage()
        {
            // Leaves Type and Message unchanged as well.
            MessageIcon.Source = null;

            MessageLabel.Text = string.Empty;
        }

        private void LoadIconResources()
        {
            ErrorImageSource = ImageUtils.ResolveImageSource("functional_error", false, true);
            WarningImageSource = ImageUtils.ResolveImageSource("functional_alert", false, true);
            InfoImageSource = ImageUtils.ResolveImageSource("functional_info", false, true);
        }

        /// <summary>
        /// Maps a type to its shared icon; None also wipes the text through ClearMessage, and any
        /// other value leaves the current icon in place.
        /// </summary>
        private void SetIcon(MessageType type)
        {
            switch(type)
            {
                case MessageType.None:
                    ClearMessage();
                    break;
                case MessageType.Error:
                    MessageIcon.Source = ErrorImageSource;
                    break;
                case MessageType.Warning:
                    MessageIcon.Source = WarningImageSource;
                    break;
                case MessageType.Info:
                    MessageIcon.Source = InfoImageSource;
                    break;
                default:
                    break;
            }
        }
    }
}
