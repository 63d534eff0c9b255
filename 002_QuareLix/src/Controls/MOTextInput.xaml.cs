/*
 * Builds a floating-label text field around an inner entry, a hint label, a bottom border line, a
 * peek icon for passwords and an info panel, with an optional autocomplete dropdown. Bindable
 * properties push their values straight onto those named children, while focus, text and status
 * changes flow through UpdateLayout and the two CalculateLayout methods to pick colours, font
 * sizes and translations. Typing flows from the entry into Text and then into UpdateSuggestions,
 * which filters Suggestions and shows them in a list that is created lazily in the parent
 * RelativeLayout. The peek icons are static and shared by every instance, and a theme change
 * reloads them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel;
using QuareLix.Enums;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOTextInput : ContentView
    {
        /// <summary>
        /// Upper bound on how many matches _filteredSuggestions keeps before they are sorted and
        /// shown.
        /// </summary>
        const int MAX_SUGGESTIONS_COUNT = 4;
        const bool DISPLAY_SUGGESTIONS_FOR_EMPTY_INPUT = false;
        
        /// <summary>
        /// Shared by all instances so that many fields on one page resolve each icon only once;
        /// LoadIconResources fills them and a theme change replaces them.
        /// </summary>
        static ImageSource PeekOnImageSource { get; set; } = null;
        static ImageSource PeekOffImageSource { get; set; } = null;

        /// <summary>
        /// Target of the Completed action; the NextField setter also uses it to choose the
        /// keyboard's action key.
        /// </summary>
        private MOTextInput _nextField = null;

        #region Public Properties

        public static readonly BindableProperty TextProperty = 
            BindableProperty.Create(nameof(Text), typeof(string), typeof(MOTextInput), string.Empty, BindingMode.TwoWay, propertyChanged: OnTextChanged);
        /// <summary>
        /// Named XAML children stay null until InitializeComponent has run, so the entry is only
        /// touched once it exists. Assigning the same text back to the entry raises no further
        /// change, which keeps the two-way sync with OnEntryTextChanged from looping.
        /// </summary>
        static void OnTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).EntryField != null)
                (bindable as MOTextInput).EntryField.Text = (string)newValue;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty HintTextProperty =
            BindableProperty.Create(nameof(HintText), typeof(string), typeof(MOTextInput), string.Empty, BindingMode.OneWay, propertyChanged: OnHintTextChanged);
        static void OnHintTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).FloatingLabel != null)
                (bindable as MOTextInput).FloatingLabel.Text = (string)newValue;
        }

        public string HintText
        {
            get { return (string)GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnTextColorChanged);
        static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).EntryField != null)
                (bindable as MOTextInput).EntryField.TextColor = (Color)newValue;
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty HintColorProperty =
            BindableProperty.Create(nameof(HintColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnHintColorChanged);
        static void OnHintColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).FloatingLabel != null)
                (bindable as MOTextInput).FloatingLabel.TextColor = (Color)newValue;
        }

        public Color HintColor
        {
            get { return (Color)GetValue(HintColorProperty); }
            set { SetValue(HintColorProperty, value); }
        }

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnLineColorChanged);
        static void OnLineColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).BottomBorder != null)
                (bindable as MOTextInput).BottomBorder.BackgroundColor = (Color)newValue;
        }

        public Color LineColor
        {
            get { return (Color)GetValue(LineColorProperty); }
            set { SetValue(LineColorProperty, value); }
        }

        public static readonly BindableProperty AccentColorProperty =
            BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnAccentColorChanged);
        static void OnAccentColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).FloatingLabel != null)
                (bindable as MOTextInput).FloatingLabel.TextColor = (Color)newValue;
        }

        public Color AccentColor
        {
            get { return (Color)GetValue(AccentColorProperty); }
            set { SetValue(AccentColorProperty, value); }
        }

        public static readonly BindableProperty DisabledColorProperty =
            BindableProperty.Create(nameof(DisabledColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnDisabledColorChanged);
        static void OnDisabledColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only redraws when the colour is currently in use; in any other status UpdateLayout
            // picks the new colour up the next time it runs.
            if ((bindable as MOTextInput).Status == InputStatus.Disabled)
            {
                (bindable as MOTextInput).UpdateLayout();
            }
        }

        public Color DisabledColor
        {
            get { return (Color)GetValue(DisabledColorProperty); }
            set { SetValue(DisabledColorProperty, value); }
        }

        public static readonly BindableProperty ValidationPositiveColorProperty =
            BindableProperty.Create(nameof(ValidationPositiveColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnValidationPositiveColorChanged);
        static void OnValidationPositiveColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).Status == InputStatus.ValidationPositive)
            {
                (bindable as MOTextInput).UpdateLayout();
            }
        }

        public Color ValidationPositiveColor
        {
            get { return (Color)GetValue(ValidationPositiveColorProperty); }
            set { SetValue(ValidationPositiveColorProperty, value); }
        }

        public static readonly BindableProperty ValidationNegativeColorProperty =
            BindableProperty.Create(nameof(ValidationNegativeColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnValidationNegativeColorChanged);
        static void OnValidationNegativeColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).Status == InputStatus.ValidationNegative)
            {
                (bindable as MOTextInput).UpdateLayout();
            }
        }

        public Color ValidationNegativeColor
        {
            get { return (Color)GetValue(ValidationNegativeColorProperty); }
            set { SetValue(ValidationNegativeColorProperty, value); }
        }

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(MOTextInput), Keyboard.Default, BindingMode.OneWay, propertyChanged: OnKeyboardChanged);
        static void OnKeyboardChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOTextInput).EntryField.Keyboard = (Keyboard)newValue;
        }

        public Keyboard Keyboard
        {
            get { return (Keyboard)GetValue(KeyboardProperty); }
            set { SetValue(KeyboardProperty, value); }
        }

        public static readonly BindableProperty LetterSpacingProperty =
            BindableProperty.Create(nameof(LetterSpacing), typeof(int), typeof(MOTextInput), 0, BindingMode.OneWay, propertyChanged: OnLetterSpacingChanged);
        static void OnLetterSpacingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOTextInput).EntryField.LetterSpacing = (int)newValue;
        }

        public int LetterSpacing
        {
            get { return (int)GetValue(LetterSpacingProperty); }
            set { SetValue(LetterSpacingProperty, value); }
        }

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MOTextInput), 0.0, BindingMode.OneWay, propertyChanged: OnFontSizeChanged);
        static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).EntryField != null)
                (bindable as MOTextInput).EntryField.FontSize = (double)newValue;
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public static readonly BindableProperty HintFontSizeProperty =
            BindableProperty.Create(nameof(HintFontSize), typeof(double), typeof(MOTextInput), 0.0, BindingMode.OneWay, propertyChanged: OnHintFontSizeChanged);
        static void OnHintFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).FloatingLabel != null)
                (bindable as MOTextInput).FloatingLabel.FontSize = (double)newValue;
        }

        public double HintFontSize
        {
            get { return (double)GetValue(HintFontSizeProperty); }
            set { SetValue(HintFontSizeProperty, value); }
        }

        public static readonly BindableProperty HintFontFamilyProperty =
            BindableProperty.Create(nameof(HintFontFamily), typeof(string), typeof(MOTextInput), null, BindingMode.OneWay, propertyChanged: OnHintFontFamilyChanged);
        static void OnHintFontFamilyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).FloatingLabel != null)
                (bindable as MOTextInput).FloatingLabel.FontFamily = (string)newValue;
        }

        public string HintFontFamily
        {
            get { return (string)GetValue(HintFontFamilyProperty); }
            set { SetValue(HintFontFamilyProperty, value); }
        }

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(MOTextInput), false, BindingMode.OneWay, propertyChanged: OnIsPasswordChanged);
        static void OnIsPasswordChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOTextInput).EntryField.IsPassword = (bool)newValue;
            // Reruns the peek logic so the icon follows the new state: PeekOff while the text is
            // hidden, PeekOn while it is shown.
            OnCanPeekChanged(bindable, null, null);
        }

        public bool IsPassword
        {
            get { return (bool)GetValue(IsPasswordProperty); }
            set { SetValue(IsPasswordProperty, value); }
        }

        public static readonly BindableProperty CanPeekProperty =
            BindableProperty.Create(nameof(CanPeek), typeof(bool), typeof(MOTextInput), false, BindingMode.OneWay, propertyChanged: OnCanPeekChanged);
        static void OnCanPeekChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var textInput = bindable as MOTextInput;
            // The icon shows and its grid column gets 50 units only when peeking is allowed and
            // the control is enabled; otherwise the column collapses to 0 and the icon source is
            // cleared.
            textInput.PeekIcon.Source = textInput.CanPeek && textInput.IsEnabled
                ? (textInput.IsPassword ? PeekOffImageSource : PeekOnImageSource)
                : null;
            textInput.MainFrame.ColumnDefinitions[1].Width =
                textInput.CanPeek && textInput.IsEnabled ? 50 : 0;
        }

        public bool CanPeek
        {
            get { return (bool)GetValue(CanPeekProperty); }
            set { SetValue(CanPeekProperty, value); }
        }

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(MOTextInput), false, BindingMode.OneWay, propertyChanged: OnIsReadOnlyChanged);
        static void OnIsReadOnlyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as MOTextInput).EntryField.IsReadOnly = (bool)newValue;
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public static readonly BindableProperty StatusProperty =
            BindableProperty.Create(nameof(Status), typeof(InputStatus), typeof(MOTextInput), InputStatus.Default, BindingMode.TwoWay, propertyChanged: OnStatusChanged);
        /// <summary>
        /// Two-way, so the status can be driven both by a view model and by
        /// MOTextInput_PropertyChanged when IsEnabled changes.
        /// </summary>
        static void OnStatusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var element = (bindable as MOTextInput);
            element.UpdateLayout();

            // Disabled also makes the entry read-only. Leaving Disabled clears IsReadOnly again
            // here.
            if (element.Status == InputStatus.Disabled)
                element.IsReadOnly = true;
            else if (oldValue is InputStatus previous && previous == InputStatus.Disabled)
                element.IsReadOnly = false;
        }

        public InputStatus Status
        {
            get { return (InputStatus)GetValue(StatusProperty); }
            set { SetValue(StatusProperty, value); }
        }

        public static readonly BindableProperty SuggestionsProperty =
            BindableProperty.Create(nameof(Suggestions), typeof(IList<string>), typeof(MOTextInput), propertyChanged: OnSuggestionsChanged);
        /// <summary>
        /// async void because property-changed callbacks cannot be awaited; the fade animations
        /// inside UpdateSuggestions run after the setter has returned.
        /// </summary>
        static async void OnSuggestionsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            await (bindable as MOTextInput).UpdateSuggestions();
        }

        public IList<string> Suggestions
        {
            get { return (IList<string>)GetValue(SuggestionsProperty); }
            set { SetValue(SuggestionsProperty, value); }
        }

        /// <summary>
        /// False while the field is unfocused, and false after a suggestion has been picked until
        /// the user types again, which keeps the dropdown from reopening right after a pick.
        /// </summary>
        private bool _canDisplaySuggestions
        {
            get 
            { 
                return !_wasAutocompleted && IsFocused; 
            }
        }

        /// <summary>
        /// Empty unless the field can show suggestions and holds some text. Matching ignores case,
        /// and the first four matches in source order are kept before they are sorted. For input
        /// "an" over [Banana, Andes, Canal, Fan, Plan], the result is Andes, Banana, Canal, Fan,
        /// and Plan is left out even though it matches.
        /// </summary>
        private IList<string> _filteredSuggestions
        {
            get
            {
                IList<string> filtered = new List<string>();
                string inputText = Text;

                if (_canDisplaySuggestions && inputText != null && inputText.Length > 0 && this.Suggestions != null)
                {
                    inputText = inputText.ToLower();
                    filtered = Suggestions
                        .Where(v => v != null && (inputText.Length == 0 || v.ToLower().Contains(inputText)))
                        .Take(MAX_SUGGESTIONS_COUNT)
                        .OrderBy(v => v)
                        .ToList();
                }
                return filtered;
            }
        }

        public static readonly BindableProperty InfoTypeProperty =
            BindableProperty.Create(nameof(InfoType), typeof(MessageType), typeof(MOTextInput), MessageType.None, BindingMode.OneWay, propertyChanged: OnInfoTypeChanged);
        static void OnInfoTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Visibility needs both a type other than None and a non-empty message, and both
            // handlers recompute it, so the two properties can be set in either order.
            var textInput = bindable as MOTextInput;
            textInput.InfoPanel.Type = textInput.InfoType;
            textInput.InfoPanel.IsVisible = textInput.InfoType != MessageType.None
                && !string.IsNullOrEmpty(textInput.InfoMessage);
        }

        public MessageType InfoType
        {
            get { return (MessageType)GetValue(InfoTypeProperty); }
            set { SetValue(InfoTypeProperty, value); }
        }

        public static readonly BindableProperty InfoMessageProperty =
            BindableProperty.Create(nameof(InfoMessage), typeof(string), typeof(MOTextInput), string.Empty, BindingMode.OneWay, propertyChanged: OnInfoMessageChanged);
        static void OnInfoMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var textInput = bindable as MOTextInput;
            textInput.InfoPanel.Message = (newValue as string);
            textInput.InfoPanel.IsVisible = textInput.InfoType != MessageType.None
                && !string.IsNullOrEmpty(textInput.InfoMessage);
        }

        public string InfoMessage
        {
            get { return (string)GetValue(InfoMessageProperty); }
            set { SetValue(InfoMessageProperty, value); }
        }

        public static readonly BindableProperty InfoMessageColorProperty =
            BindableProperty.Create(nameof(InfoMessageColor), typeof(Color), typeof(MOTextInput), default(Color), BindingMode.OneWay, propertyChanged: OnInfoMessageColorChanged);
        static void OnInfoMessageColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).InfoPanel != null)
                (bindable as MOTextInput).InfoPanel.TextColor = (Color)newValue;
        }

        public Color InfoMessageColor
        {
            get { return (Color)GetValue(InfoMessageColorProperty); }
            set { SetValue(InfoMessageColorProperty, value); }
        }

        public static readonly BindableProperty InfoFontSizeProperty =
            BindableProperty.Create(nameof(InfoFontSize), typeof(double), typeof(MOTextInput), 0.0, BindingMode.OneWay, propertyChanged: OnInfoFontSizeChanged);
        static void OnInfoFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as MOTextInput).InfoPanel != null)
                (bindable as MOTextInput).InfoPanel.FontSize = (double)newValue;
        }

        public double InfoFontSize
        {
            get { return (double)GetValue(InfoFontSizeProperty); }
            set { SetValue(InfoFontSizeProperty, value); }
        }

        public MOTextInput NextField
        {
            get
            {
                return _nextField;
            }
            set
            {
                _nextField = value;
                // With a following field the keyboard offers Next, and OnTextCompleted moves focus
                // there; without one it offers Done.
                EntryField.RequestedKeyboardAction = NextField != null
                    ? KeyboardAction.Next
                    : KeyboardAction.Done;
            }
        }

        /// <summary>
        /// Reads focus from the inner entry, which is the element that actually gets keyboard
        /// focus.
        /// </summary>
        public bool IsFocused
        {
            get 
            {
                return this.EntryField.IsFocused;
            }
        }

        public MOEntry EntryControl
        {
            get { return this.EntryField; }
        }

        #endregion
        #region Events

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler Completed;

        #endregion

        public MOTextInput()
        {
            InitializeComponent();
            // Resolves the shared peek icons only when they are still missing.
            LoadIconResources();

            this.EntryField.Focused += async (s, a) =>
            {
                // A read-only entry gives focus straight back, so it never runs the focused layout
                // or shows the accent colour.
                if (this.EntryField.IsReadOnly)
                {
                    this.EntryField.Unfocus();
                    return;
                }

                // Awaits a short delay run on the thread pool before the label animation starts,
                // so the layout work happens after the focus event has returned.
                await Task.Run(() => Task.Delay(1));
                await CalculateLayoutFocused();
                UpdateLayout();
            };
            this.EntryField.Unfocused += async (s, a) =>
            {
                await CalculateLayoutUnfocused();
                UpdateLayout();
            };

            // A text change made while the entry is unfocused, for example from a binding or a
            // picked suggestion, moves the label at once with no animation, so that a filled field
            // shows its hint floated above the value.
            this.EntryField.PropertyChanged += async (sender, args) =>
            {
                if (args.PropertyName == "Text" && !EntryField.IsFocused)
                {
                    await CalculateLayoutUnfocused(false);
                    UpdateLayout();
                }
            };

            // Tapping the icon area toggles IsPassword, which in turn swaps the icon through
            // OnCanPeekChanged; taps do nothing while CanPeek is false.
            this.IconFrame.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    if (!CanPeek)
                        return;

                    IsPassword = !IsPassword;
                })
            });

            // The static App event holds this control only weakly, so a closed page's control can
            // be collected; the handler then removes itself on the next theme change.
            App.OnCurrentThemeChangedWeakly(this, control => control.App_OnCurrentThemeChangedEvent());

            // Property-changed callbacks do not fire for default values, so the initial colours
            // and the collapsed peek column are applied here directly.
            UpdateLayout();
            this.MainFrame.ColumnDefinitions[1].Width =
                CanPeek && this.IsEnabled ? 50 : 0;
        }
        
        /// <summary>
        /// These handlers are attached whenever the parent is set, by which point the entry exists
        /// and the dropdown can find its RelativeLayout.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            EntryField.TextChanged += OnEntryTextChanged;
            EntryField.PropertyChanged += OnEntryPropertyChanged;
            EntryField.Completed += OnTextCompleted;
            this.PropertyChanged += MOTextInput_PropertyChanged;
        }

        // static; only explicitly reloaded when a theme is chanhed
        // for loading a lot of textfields in a row, e.g. LoginView
        void LoadIconResources(bool isForcedLoad = false)
        {
            // A forced load on a theme change replaces the icons even if they were already
            // resolved.
            if (isForcedLoad || PeekOnImageSource == null || PeekOffImageSource == null)
            {
                PeekOnImageSource = ImageUtils.ResolveImageSource("textfield_peek_password_on_icon", true);
                PeekOffImageSource = ImageUtils.ResolveImageSource("textfield_peek_password_off_icon", true);
            }
        }

        /// <summary>
        /// Empty text: the label grows back to FontSize and both views return to their rest
        /// position, so the hint sits where the text would be. Non-empty text: the entry settles at
        /// its top margin minus 4 and the label stays raised at -10, one move after the other.
        /// Passing animate false makes every duration 0.
        /// </summary>
        private async Task CalculateLayoutUnfocused(bool animate = true)
        {
            var targetFontSize = FontSize;
            if (string.IsNullOrEmpty(EntryField.Text))
            {
                // Runs at a 16 ms frame rate for 200 ms; the animation is keyed by name, so a new
                // one replaces one still running.
                this.Animate("FloatingLabel.FontSize", new Animation(d =>
                {
                    FloatingLabel.FontSize = d;
                }, FloatingLabel.FontSize, targetFontSize, Easing.SinOut), 16, (uint)(animate ? 200 : 0));

                await Task.WhenAll(
                    EntryField.TranslateTo(EntryField.TranslationX, 0, (uint)(animate ? 200 : 0), Easing.SinOut),
                    FloatingLabel.TranslateTo(FloatingLabel.TranslationX, 0, (uint)(animate ? 200 : 0), Easing.SinOut)
                );
            }
            else
            {
                await EntryField.TranslateTo(EntryField.TranslationX, EntryField.Margin.Top - 4, (uint)(animate ? 200 : 0), Easing.SinOut);
                await FloatingLabel.TranslateTo(FloatingLabel.TranslationX, -10, (uint)(animate ? 200 : 0), Easing.SinOut);
            }
        }

        /// <summary>
        /// Floats the label only when the field is empty; with text already present the label is
        /// raised already and nothing moves.
        /// </summary>
        private async Task CalculateLayoutFocused(bool animate = true)
        {
            var targetFontSize = HintFontSize;
            if (string.IsNullOrEmpty(EntryField.Text))
            {
                this.Animate("FloatingLabel.FontSize", new Animation(d =>
                {
                    FloatingLabel.FontSize = d;
                }, FloatingLabel.FontSize, targetFontSize, Easing.SinOut), 16, (uint)(animate ? 200 : 0));

                await Task.WhenAll(
                    EntryField.TranslateTo(EntryField.TranslationX, EntryField.Y - 4, (uint)(animate ? 200 : 0), Easing.SinOut),
                    FloatingLabel.TranslateTo(FloatingLabel.TranslationX, -FloatingLabel.Y - 10, (uint)(animate ? 200 : 0), Easing.SinOut)
                );
            }
        }

        /// <summary>
        /// While focused, the accent colour wins over every status. While unfocused, Default and
        /// Disabled set all three colours, and the validation statuses change only the border, so
        /// the text colours stay as they were last set. The label shrinks to HintFontSize whenever
        /// text is present.
        /// </summary>
        private void UpdateLayout()
        {
            FloatingLabel.FontFamily = this.HintFontFamily;

            if (IsFocused)
            {
                EntryField.TextColor = TextColor;
                FloatingLabel.TextColor = HintColor;
                FloatingLabel.FontSize = HintFontSize;
                BottomBorder.BackgroundColor = AccentColor;
            }
            else
            {
                if (Status == InputStatus.Default)
                {
                    EntryField.TextColor = TextColor;
                    FloatingLabel.TextColor = HintColor;
                    BottomBorder.BackgroundColor = LineColor;
                }
                else if (Status == InputStatus.Disabled)
                {
                    EntryField.TextColor = HintColor;
                    FloatingLabel.TextColor = HintColor;
                    BottomBorder.BackgroundColor = DisabledColor;
                }
                else if (Status == InputStatus.ValidationPositive)
                {
                    BottomBorder.BackgroundColor = ValidationPositiveColor;
                }
                else if (Status == InputStatus.ValidationNegative)
                {
                    BottomBorder.BackgroundColor = ValidationNegativeColor;
                }

                FloatingLabel.FontSize = (string.IsNullOrEmpty(EntryField.Text)) ? FontSize : HintFontSize;
            }
        }

        //Custom Functions
        public void Focus()
        {
            // Mirrors the focus guard in the constructor, so a read-only field cannot be focused
            // from code either.
            if (EntryField.IsReadOnly)
            {
                EntryField.Unfocus();
                return;
            }

            EntryField.Focus();
        }

        public void SelectAll()
        {
            EntryField.SelectAllText();
        }

        // private events
        private void App_OnCurrentThemeChangedEvent()
        {
            // Only the static icon sources are replaced here; an icon already shown keeps its
            // source until the peek logic runs again.
            LoadIconResources(true);
        }

        void OnTextCompleted(object sender, EventArgs e)
        {
            // Focus moves on before subscribers hear about Completed.
            _nextField?.Focus();
            Completed?.Invoke(this, e);
        }

        async void OnEntryPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsFocused":
                    // _wasFocused holds the last seen focus state, so suggestions are recomputed
                    // only when focus really changes and not for repeated notifications.
                    if (EntryField.IsFocused != _wasFocused)
                    {
                        _wasFocused = EntryField.IsFocused;
                        await UpdateSuggestions();
                    }
                    break;
                case "IsPassword":
                    // Copies a password flag that was changed on the entry itself back into the
                    // control and switches the entry to the Chat keyboard.
                    if (EntryField.IsPassword != IsPassword)
                    {
                        IsPassword = EntryField.IsPassword;
                        EntryField.Keyboard = Keyboard.Chat;
                    }
                    break;
                default:
                    break;
            }
        }

        async void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Pushing the entry text into Text keeps two-way bindings current; any typed change
            // clears the autocompleted flag so suggestions can show again.
            Text = EntryField.Text;
            _wasAutocompleted = false;
            TextChanged?.Invoke(this, e);
            await UpdateSuggestions();
        }

        void MOTextInput_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Enabling always returns the field to Default, which also drops any earlier
            // validation status; disabling sets Disabled, which makes the entry read-only in
            // OnStatusChanged.
            if (e.PropertyName == "IsEnabled")
                Status = IsEnabled ? InputStatus.Default : InputStatus.Disabled;
        }

        // suggestions events
        ClickableRepeaterView _suggestionsList = null;
        /// <summary>
        /// Set after a suggestion is picked and cleared by the next text change.
        /// </summary>
        bool _wasAutocompleted = false;
        bool _wasFocused = false;

        /// <summary>
        /// Returns false, with nothing created, when the control has no parent yet or no suggestion
        /// list; in those cases the call can succeed later. Any parent other than a RelativeLayout
        /// throws, because the dropdown is placed with RelativeLayout constraints.
        /// </summary>
        bool EnsureSuggestionsListExists()
        {
            if (_suggestionsList != null)
                return true;

            if (this.Parent == null || Suggestions == null)
                return false;

            if (!(Parent is RelativeLayout))
                throw new InvalidCastException("MOTextInput parent must be a RelativeLayout if you use autocomplete suggestions; currently: " + Parent.GetType());
            
            _suggestionsList = new ClickableRepeaterView()
            {
                ItemTemplate = Common.GetResources<DataTemplate>("SuggestionsDropdownItemTemplate"),
                Spacing = 0,
            };
            _suggestionsList.OnItemClicked += OnSuggestionItemClicked;
            var parent = (Parent as RelativeLayout);
            // Only the Y constraint is given: the list sits right under this control, at its Y
            // plus its height, and follows it when the control moves.
            parent.Children.Add(
                _suggestionsList,
                null,
                Constraint.RelativeToView(this, (p, s) => s.Y + s.Height),
                null,
                null
            );
            // Brings the list to the top of the parent's child order so that it draws over the
            // siblings below the field.
            parent.RaiseChild(_suggestionsList);
            return true;
        }

        /// <summary>
        /// Returns early when there is nothing to filter or no place for the list, and does nothing
        /// when the filtered items equal what is shown.
        /// </summary>
        async Task UpdateSuggestions()
        {
            if (Suggestions == null || Suggestions.Count == 0)
                return;

            if (!EnsureSuggestionsListExists())
                return;

            var itemsSource = (_suggestionsList.ItemsSource as IList<string>);
            var newSuggestions = _filteredSuggestions;
            if (!HasSuggestionsChanged(itemsSource, newSuggestions))
                return;

            // Empty to non-empty fades the list in after the items are set; non-empty to empty
            // fades it out first and clears the items afterwards, so the old rows stay visible
            // during the fade; any other change just swaps the items.
            if ((itemsSource == null || itemsSource.Count == 0) && newSuggestions.Count > 0)
            {
                _suggestionsList.ItemsSource = newSuggestions;
                _suggestionsList.Opacity = 0;
                await _suggestionsList.MoFadeTo(1, 150, Easing.SinOut);
            }
            else if (itemsSource != null && itemsSource.Count > 0 && newSuggestions.Count == 0)
            {
                _suggestionsList.Opacity = 1;
                await _suggestionsList.MoFadeTo(0, 150, Easing.SinOut);
                _suggestionsList.ItemsSource = newSuggestions;
            }
            else
            {
                _suggestionsList.ItemsSource = newSuggestions;
            }
        }

        private bool HasSuggestionsChanged(IList<string> itemsSource, IList<string> newSuggestions)
        {
            // A list that has never had items always counts as changed, so the first update
            // assigns an items source even when it is empty.
            if (itemsSource == null)
                return true;

            // Order matters here, and the filter sorts its output, so the same matches give the
            // same sequence.
            return !itemsSource.SequenceEqual(newSuggestions);
        }

        async void OnSuggestionItemClicked(object sender, object clickedItem)
        {
            // The flag is set after Text because assigning Text leads through the entry's text
            // change to OnEntryTextChanged, which clears it. With the flag set, the update that
            // follows filters to an empty list and fades the dropdown out.
            Text = clickedItem as string;
            _wasAutocompleted = true;
            await UpdateSuggestions();
        }
    }
}
