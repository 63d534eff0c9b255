/*
 * Implements a tappable string picker: tapping the panel runs a bound command if one is set, or
 * otherwise opens a popup list built from ItemsSource. The string picked there becomes
 * SelectedItem, which is copied into the entry field and decides whether the entry or the floating
 * hint label is shown. Each bindable property's change callback pushes its value into one of the
 * XAML children (EntryField, FloatingLabel, BottomBorder, InfoPanel). UpdateLayout then recomputes
 * the colours from the enabled and read-only state. The drop-arrow image is a static cache shared
 * by every instance and reloaded when the app theme changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    #region QuareLix Combo Input Control

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOComboInput : ContentView
    {
        /// <summary>
        /// Static, so it is loaded once by the first constructed control and reused by every later
        /// one unless LoadIconResources is forced.
        /// </summary>
        private static ImageSource DropArrowImageSource { get; set; } = null;

        /// <summary>
        /// When set, a tap runs this command with a null parameter instead of opening the built-in
        /// popup list.
        /// </summary>
        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(MOComboInput), null, BindingMode.OneWay);

        public ICommand ClickCommand
        {
            get => (ICommand)GetValue(ClickCommandProperty);
            set => SetValue(ClickCommandProperty, value);
        }

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<string>), typeof(MOComboInput), null, BindingMode.TwoWay, null, OnItemsSourceChanged, null, null);

        public IEnumerable<string> ItemsSource
        {
            get => (IEnumerable<string>) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Raises ItemsSourceChanged before clearing the selection, so handlers see the new list
        /// while the old selection is still set. Clearing then goes through OnSelectedItemChanged.
        /// For example, from the initial empty-string selection, the value goes from "" to null,
        /// the entry is hidden, the hint label is shown and ItemSelected fires with a null item.
        /// </summary>
        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;
            control.ItemsSourceChanged?.Invoke(control, EventArgs.Empty);
            control.SelectedItem = null;
        }

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(string), typeof(MOComboInput), string.Empty, BindingMode.TwoWay, null, OnSelectedItemChanged, null, null);

        public string SelectedItem
        {
            get => (string)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// Runs for every SelectedItem change, whether it comes from a binding, from the popup in
        /// ShowListItems or from the reset in OnItemsSourceChanged.
        /// </summary>
        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            var text = newValue as string;

            if (control.EntryField != null)
            {
                control.EntryField.Text = text;
            }

            // The entry and the floating label are shown as opposites: a null or empty selection
            // shows only the hint label, and any other text shows only the entry.
            control.EntryField.IsVisible = !string.IsNullOrEmpty(text);
            control.FloatingLabel.IsVisible = string.IsNullOrEmpty(text);

            // Called without the active flag, so the border returns to LineColor, or to
            // DisabledColor if the control is not editable, and the label font size is recomputed
            // from the new entry text.
            control.UpdateLayout();

            // Fires after the visuals are updated, with the raw new value, which can be null.
            control.ItemSelected?.Invoke(control, new SelectedItemChangedEventArgs(newValue));
        }

        public static readonly BindableProperty HintTextProperty =
            BindableProperty.Create(nameof(HintText), typeof(string), typeof(MOComboInput), null, BindingMode.OneWay, null, OnHintTextChanged, null, null);

        public string HintText
        {
            get => (string)GetValue(HintTextProperty);
            set => SetValue(HintTextProperty, value);
        }

        /// <summary>
        /// A null hint becomes an empty string on the label. The update only happens when both the
        /// entry and the label exist.
        /// </summary>
        private static void OnHintTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.EntryField != null && control.FloatingLabel != null)
            {
                control.FloatingLabel.Text = newValue == null ? string.Empty : (string)newValue;
            }
        }

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnTextColorChanged, null, null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        private static void OnTextColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.EntryField != null)
            {
                control.EntryField.TextColor = (Color) newValue;
            }
        }

        public static readonly BindableProperty HintColorProperty =
            BindableProperty.Create(nameof(HintColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnHintColorChanged, null, null);

        public Color HintColor
        {
            get => (Color)GetValue(HintColorProperty);
            set => SetValue(HintColorProperty, value);
        }

        private static void OnHintColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.FloatingLabel != null)
            {
                control.FloatingLabel.TextColor = (Color)newValue;
            }
        }

        public static readonly BindableProperty LineColorProperty =
            BindableProperty.Create(nameof(LineColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnLineColorChanged, null, null);

        public Color LineColor
        {
            get => (Color)GetValue(LineColorProperty);
            set => SetValue(LineColorProperty, value);
        }

        private static void OnLineColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.BottomBorder != null)
            {
                control.BottomBorder.BackgroundColor = (Color)newValue;
            }
        }

        public static readonly BindableProperty AccentColorProperty =
            BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnAccentColorChanged, null, null);

        public Color AccentColor
        {
            get => (Color)GetValue(AccentColorProperty);
            set => SetValue(AccentColorProperty, value);
        }

        /// <summary>
        /// Accent colour also drives the bottom border, but only while the panel is tapped, through
        /// UpdateLayout(true).
        /// </summary>
        private static void OnAccentColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.BottomBorder != null && control.EntryField != null)
            {
                control.EntryField.PlaceholderColor = (Color)newValue;
                control.FloatingLabel.TextColor = (Color)newValue;
            }
        }

        public static readonly BindableProperty DisabledColorProperty =
            BindableProperty.Create(nameof(DisabledColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnDisabledColorChanged, null, null);

        public Color DisabledColor
        {
            get => (Color)GetValue(DisabledColorProperty);
            set => SetValue(DisabledColorProperty, value);
        }

        /// <summary>
        /// The border shows DisabledColor only when the control is read-only or disabled, so a
        /// repaint is needed only in that state. Otherwise the new colour is picked up by the next
        /// UpdateLayout call.
        /// </summary>
        private static void OnDisabledColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.IsReadOnly || !control.IsEnabled)
            {
                control.UpdateLayout();
            }
        }

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MOComboInput), 0.0, BindingMode.OneWay, null, OnFontSizeChanged, null, null);

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        private static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.EntryField != null)
            {
                control.EntryField.FontSize = (double)newValue;
            }
        }

        public static readonly BindableProperty HintFontSizeProperty =
            BindableProperty.Create(nameof(HintFontSize), typeof(double), typeof(MOComboInput), 0.0, BindingMode.OneWay, null, OnHintFontSizeChanged, null, null);

        public double HintFontSize
        {
            get => (double)GetValue(HintFontSizeProperty);
            set => SetValue(HintFontSizeProperty, value);
        }

        private static void OnHintFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.FloatingLabel != null)
            {
                control.FloatingLabel.FontSize = (double)newValue;
            }
        }

        public static readonly BindableProperty HintFontFamilyProperty =
            BindableProperty.Create(nameof(HintFontFamily), typeof(string), typeof(MOComboInput), null, BindingMode.OneWay, null, OnHintFontFamilyChanged, null, null);

        public string HintFontFamily
        {
            get => (string)GetValue(HintFontFamilyProperty);
            set => SetValue(HintFontFamilyProperty, value);
        }

        private static void OnHintFontFamilyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.FloatingLabel != null)
            {
                control.FloatingLabel.FontFamily = (string)newValue;
            }
        }

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(MOComboInput), false, BindingMode.OneWay, null, OnIsReadOnlyChanged, null, null);

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        private static void OnIsReadOnlyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }

        public static readonly BindableProperty InfoTypeProperty =
                BindableProperty.Create(nameof(InfoType), typeof(MessageType), typeof(MOComboInput), MessageType.None, BindingMode.OneWay, null, OnInfoTypeChanged, null, null);

        public MessageType InfoType
        {
            get => (MessageType)GetValue(InfoTypeProperty);
            set => SetValue(InfoTypeProperty, value);
        }

        /// <summary>
        /// The panel is visible only when the type is not None and the message is non-empty.
        /// OnInfoMessageChanged applies the same rule, so the two can be set in any order. For
        /// example, setting a non-None type with an empty message keeps the panel hidden until a
        /// message arrives.
        /// </summary>
        private static void OnInfoTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.InfoPanel != null)
            {
                control.InfoPanel.Type = control.InfoType;
                control.InfoPanel.IsVisible = control.InfoType != MessageType.None &&
                    !string.IsNullOrEmpty(control.InfoMessage);
            }
        }

        public static readonly BindableProperty InfoMessageProperty =
            BindableProperty.Create(nameof(InfoMessage), typeof(string), typeof(MOComboInput), string.Empty, BindingMode.OneWay, null, OnInfoMessageChanged, null, null);

        public string InfoMessage
        {
            get => (string)GetValue(InfoMessageProperty);
            set => SetValue(InfoMessageProperty, value);
        }

        /// <summary>
        /// The message is stored on the panel before visibility is recomputed. Visibility reads
        /// InfoMessage back from this control, which already holds the new value.
        /// </summary>
        private static void OnInfoMessageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.InfoPanel != null)
            {
                control.InfoPanel.Message = newValue as string;
                control.InfoPanel.IsVisible = control.InfoType != MessageType.None &&
                    !string.IsNullOrEmpty(control.InfoMessage);
            }
        }

        public static readonly BindableProperty InfoMessageColorProperty =
                BindableProperty.Create(nameof(InfoMessageColor), typeof(Color), typeof(MOComboInput), default(Color), BindingMode.OneWay, null, OnInfoMessageColorChanged, null, null);

        public Color InfoMessageColor
        {
            get => (Color)GetValue(InfoMessageColorProperty);
            set => SetValue(InfoMessageColorProperty, value);
        }

        private static void OnInfoMessageColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.InfoPanel != null)
            {
                control.InfoPanel.TextColor = (Color)newValue;
            }
        }

        public static readonly BindableProperty InfoFontSizeProperty =
           BindableProperty.Create(nameof(InfoFontSize), typeof(double), typeof(MOComboInput), 0.0, BindingMode.OneWay, null, OnInfoFontSizeChanged, null, null);

        public double InfoFontSize
        {
            get => (double)GetValue(InfoFontSizeProperty);
            set => SetValue(InfoFontSizeProperty, value);
        }

        private static void OnInfoFontSizeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOComboInput;

            if (control.InfoPanel != null)
            {
                control.InfoPanel.FontSize = (double)newValue;
            }
        }

        #region Item Events

        /// <summary>
        /// Raised from OnItemsSourceChanged whenever the ItemsSource value changes, before the
        /// selection is reset.
        /// </summary>
        public event EventHandler ItemsSourceChanged;

        /// <summary>
        /// Raised on every SelectedItem change, including resets to null.
        /// </summary>
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        #endregion

        #region Constructor

        public MOComboInput()
        {
            InitializeComponent();

            // Loads the shared arrow image only if no earlier instance has already done so.
            LoadIconResources(false);

            DropIcon.Source = DropArrowImageSource;

            // The whole panel is the tap target, not just the arrow.
            ComboPanel.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    // Taps on a read-only or disabled control do nothing at all.
                    if (!IsReadOnly && IsEnabled)
                    {
                        // Paints the active state, with the accent-coloured border, before the
                        // command runs or the popup opens.
                        UpdateLayout(true);

                        if (ClickCommand != null)
                        {
                            ClickCommand.Execute(null);
                        }
                        else
                        {
                            // Without a bound command the built-in popup is used. The colours
                            // return to normal when the popup raises Closing.
                            await ShowListItems();
                        }
                    }
                })
            });

            // The static App event holds this control only weakly, so a closed page's control can
            // be collected; the handler then removes itself on the next theme change.
            App.OnCurrentThemeChangedWeakly(this, control => control.App_OnCurrentThemeChangedEvent());

            // Applies the initial colours and label size from the property values in effect once
            // InitializeComponent has run.
            UpdateLayout();
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Returns false without showing anything when there is no item list. Otherwise it returns
        /// true after the popup's ShowPopup task completes. Each call builds a new popup and
        /// attaches its own handlers.
        /// </summary>
        public async Task<bool> ShowListItems()
        {
            if (ItemsSource == null)
            {
                return await Task.FromResult(false);
            }

            var popup = new MOComboList(ItemsSource);

            popup.ItemSelected += (s, e) =>
            {
                // Assigning SelectedItem here goes through OnSelectedItemChanged, which fills the
                // entry and raises ItemSelected.
                SelectedItem = e.SelectedItem as string;
            };

            popup.Closing += (s, e) =>
            {
                // Restores the inactive colours set by UpdateLayout(true) when the tap started.
                UpdateLayout();
            };

            await popup.ShowPopup();

            return await Task.FromResult(true);
        }

        #endregion

        #region Help Functions

        /// <summary>
        /// Passing true reloads the static image even when it is already cached. This is used on
        /// theme change, so a theme-specific arrow is fetched again.
        /// </summary>
        private void LoadIconResources(bool isForcedLoad)
        {
            if (isForcedLoad || DropArrowImageSource == null)
            {
                DropArrowImageSource = ImageUtils.ResolveImageSource("drop_arrow_down", true, true);
            }
        }

        /// <summary>
        /// With isActive true, the border takes AccentColor and the method returns early, leaving
        /// the label font size as it was. Otherwise the border takes LineColor when the control is
        /// editable and DisabledColor when it is read-only or disabled. The text and hint colours
        /// are the same in all three branches.
        /// </summary>
        private void UpdateLayout(bool isActive = false)
        {
            // The hint font family is reapplied on every layout pass, not only when HintFontFamily
            // changes.
            FloatingLabel.FontFamily = HintFontFamily;

            if (isActive)
            {
                EntryField.TextColor = TextColor;
                EntryField.PlaceholderColor = HintColor;
                FloatingLabel.TextColor = HintColor;
                BottomBorder.BackgroundColor = AccentColor;
                return;
            }
            else
            {
                if (IsEnabled && !IsReadOnly)
                {
                    EntryField.TextColor = TextColor;
                    EntryField.PlaceholderColor = HintColor;
                    FloatingLabel.TextColor = HintColor;
                    BottomBorder.BackgroundColor = LineColor;
                }
                else
                {
                    EntryField.TextColor = TextColor;
                    EntryField.PlaceholderColor = HintColor;
                    FloatingLabel.TextColor = HintColor;
                    BottomBorder.BackgroundColor = DisabledColor;
                }
            }

            // The label takes the larger FontSize while the entry is empty and HintFontSize once
            // it has text. For example, with FontSize 16 and HintFontSize 12, the label is sized
            // 16 with no selection and 12 after an item is chosen.
            FloatingLabel.FontSize = string.IsNullOrEmpty(EntryField.Text) ? FontSize : HintFontSize;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Invoked through the weak theme subscription made in the constructor.
        /// </summary>
        private void App_OnCurrentThemeChangedEvent()
        {
            // Forces a reload of the shared arrow image so it matches the newly selected theme.
            LoadIconResources(true);
        }

        #endregion
    }

    #endregion
}
