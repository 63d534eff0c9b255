/*
 * A Xamarin.Forms card control that shows a title, a description and a switch, or, in a second
 * layout, only the description and a switch. Bindable properties carry the state, and their
 * property-changed callbacks push values into named child views such as vGrid, vSwitch,
 * vSwitchOnly and the labels. Toggled is the single on/off state. Binding changes, the
 * VSwitch_OnSmallSwitchStateEvent handler and title taps all go through Toggled, which then
 * updates the switch of the active layout. Title decides the grid rows through SetSwitchPosition,
 * and IsEnabled changes swap the label colours between theme resources.
 */
using System;
using Xamarin.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOSwitchCard : StackLayout
    {
        /// <summary>
        /// Receives the new Toggled value each time the Toggled CLR setter runs.
        /// </summary>
        public delegate void EmptyEventHandler(bool val);
        public event EmptyEventHandler ToggleChangedEvent;

        public Label DescLabelForSwitchOnly { get => vDescLabelForSwitchOnly; set => vDescLabelForSwitchOnly = value; }

        /// <summary>
        /// Stores the value and raises PropertyChanged under the caller's member name only when
        /// Object.Equals reports a difference; returns whether a change was made.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public MOSwitchCard()
        {
            // SetSwitchPosition touches named views, so it must run after InitializeComponent
            // creates them; Title is still null here, so the single-row layout is applied first.
            InitializeComponent();

            SetSwitchPosition();

            this.PropertyChanged += MOSwitchCard_PropertyChanged;
        }

        private void MOSwitchCard_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsEnabled is handled; vSwitch mirrors the card's enabled state, and both labels
            // switch between the disabled and primary theme colour keys.
            if (e.PropertyName == "IsEnabled")
            {
                vSwitch.IsEnabled = this.IsEnabled;
                if (this.IsEnabled == false)
                {
                    vTitleLabel.SetDynamicResourceFixed(Label.TextColorProperty, "ColorThemeDisabled");
                    vDescLabel.SetDynamicResourceFixed(Label.TextColorProperty, "ColorThemeDisabled");
                }
                else
                {
                    vTitleLabel.SetDynamicResourceFixed(Label.TextColorProperty, "ColorThemePrimary");
                    vDescLabel.SetDynamicResourceFixed(Label.TextColorProperty, "ColorThemePrimary");
                }
            }
        }

        internal void SetSwitchPosition()
        {
            // With no title there is one star row, and the description sits in row 0 next to a
            // vertically centred switch. With a title, an Auto row holds the title, and the
            // description moves to row 1 spanning both columns under the top-aligned switch.
            if (string.IsNullOrEmpty(this.Title))
            {
                vGrid.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star } };
                vDescLabel.Margin = new Thickness(15, 20, 15, 20);
                vSwitch.VerticalOptions = LayoutOptions.Center;
                vDescLabel.VerticalOptions = LayoutOptions.Start;
                Grid.SetColumnSpan(vDescLabel, 1);
                Grid.SetRow(vDescLabel, 0);
            }
            else
            {
                RowDefinition rowDefinition1 = new RowDefinition { Height = GridLength.Auto };
                RowDefinition rowDefinition2 = new RowDefinition { Height = GridLength.Star };
                vGrid.RowDefinitions = new RowDefinitionCollection { rowDefinition1, rowDefinition2 };
                vSwitch.VerticalOptions = LayoutOptions.Start;
                vDescLabel.Margin = new Thickness(15, 15, 15, 20);
                Grid.SetColumnSpan(vDescLabel, 2);
                Grid.SetRow(vDescLabel, 1);
            }
        }

        #region 宣告bindable變數

        /// <summary>
        /// Binds two-way by default, so switch changes flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty ToggledProperty =
          BindableProperty.Create("Toggled", typeof(bool), typeof(MOSwitchCard), default(bool), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnToggledPropertyChanged);
        public bool Toggled
        {
            get => (bool)GetValue(ToggledProperty);
            set
            {
                // ToggleChangedEvent fires only when this setter runs, and it fires even if the
                // value is unchanged.
                SetValue(ToggledProperty, value);
                if (ToggleChangedEvent != null)
                    ToggleChangedEvent(value);
            }
        }
        private static void OnToggledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOSwitchCard control = (MOSwitchCard)bindable;
            bool val = (bool)newValue;
            // By the time this callback runs, GetValue already returns the new value, so this
            // branch does not normally re-enter the setter. As a result, a change applied by a
            // binding or by SetValue does not raise ToggleChangedEvent.
            if (control.Toggled != val)
            {
                control.Toggled = val;
            }
            // Only the switch of the active layout is updated here;
            // OnIsOnlyTittleSwitchPropertyChanged resyncs the other one when the layout flips.
            if (!control.IsOnlyTittleSwitch)
            {
                // The inequality checks avoid writing a switch that already matches, which keeps
                // switch state events from looping back into Toggled.
                if (control.vSwitch.On != val)
                {
                    control.vSwitch.On = val;
                }
            }
            else
            {
                if (control.vSwitchOnly.On != val)
                {
                    control.vSwitchOnly.On = val;
                }
            }
        }
        /// <summary>
        /// Writes the inner switch's state through the Toggled setter, so listeners of
        /// ToggleChangedEvent are notified.
        /// </summary>
        private void VSwitch_OnSmallSwitchStateEvent(bool value)
        {
            Toggled = value;
        }


        public static readonly BindableProperty TitleProperty =
          BindableProperty.Create("Title", typeof(string), typeof(MOSwitchCard), null, BindingMode.TwoWay, null, OnTitleChanged);
        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }
        private static void OnTitleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOSwitchCard control = (MOSwitchCard)bindable;
            // This reassigns the value already stored, so it does not invoke this callback again.
            control.Title = newValue as string;
            control.vTitleLabel.Text = control.Title;
            // Row layout follows the title; setting Title from "Sound" to null drops back to the
            // single star row.
            control.SetSwitchPosition();
        }

        /// <summary>
        /// 下面的說明
        /// </summary>
        public static readonly BindableProperty DescriptionProperty =
          BindableProperty.Create("Description", typeof(string), typeof(MOSwitchCard), null, BindingMode.TwoWay, null, OnbDescriptionChanged);
        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set
            {
                SetValue(DescriptionProperty, value);
            }
        }
        private static void OnbDescriptionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOSwitchCard control = (MOSwitchCard)bindable;
            control.Description = newValue as string;
            control.vDescLabel.Text = control.Description;
            // Both description labels receive the text, so either layout shows it without extra
            // syncing.
            control.vDescLabelForSwitchOnly.Text = control.Description;
        }


        /// <summary>
        /// 支援Tap點Description的事件
        /// </summary>
        public static readonly BindableProperty DescriptionTapProperty =
          BindableProperty.Create("DescriptionTap", typeof(GestureRecognizer), typeof(MOSwitchCard), null, BindingMode.TwoWay, null, OnbDescriptionTapChanged);
        public GestureRecognizer DescriptionTap
        {
            get => (GestureRecognizer)GetValue(DescriptionTapProperty);
            set
            {
                SetValue(DescriptionTapProperty, value);
            }
        }
        private static void OnbDescriptionTapChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOSwitchCard control = (MOSwitchCard)bindable;
            control.DescriptionTap = newValue as GestureRecognizer;
            // One recognizer instance is attached to both description labels, so a tap on either
            // label reaches it.
            control.vDescLabel.GestureRecognizers.Add(control.DescriptionTap);
            control.vDescLabelForSwitchOnly.GestureRecognizers.Add(control.DescriptionTap);
        }

        /// <summary>
        /// When enabled, a tap flips Toggled. For example, false becomes true,
        /// ToggleChangedEvent(true) fires, and the callback turns on the visible switch. Taps on a
        /// disabled card do nothing.
        /// </summary>
        private void TitleTapped(object sender, EventArgs e)
        {
            if (this.IsEnabled)
            {
                Toggled = !Toggled;
            }
        }

        /// <summary>
        /// 設定為true將隱藏標題列，只有【desc-switch】
        /// </summary>
        public static readonly BindableProperty IsOnlyTittleSwitchProperty =
           BindableProperty.Create("IsOnlyTittleSwitch", typeof(bool), typeof(MOSwitchCard), false, BindingMode.TwoWay, null, OnIsOnlyTittleSwitchPropertyChanged);
        public bool IsOnlyTittleSwitch
        {
            get => (bool)GetValue(IsOnlyTittleSwitchProperty);
            set
            {
                SetValue(IsOnlyTittleSwitchProperty, value);
            }
        }
        /// <summary>
        /// Shows one grid and hides the other, then copies the current Toggled into the newly
        /// visible switch, because that switch was not updated while it was hidden.
        /// </summary>
        private static void OnIsOnlyTittleSwitchPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOSwitchCard control = (MOSwitchCard)bindable;
            bool val = (bool)newValue;
            if (val)
            {
                control.vGrid.IsVisible = false;
                control.vGridForSwitchOnly.IsVisible = true;
                control.vDescLabelForSwitchOnly.Text = control.Description;
                if (control.vSwitchOnly.On != control.Toggled)
                    control.vSwitchOnly.On = control.Toggled;
            }
            else
            {
                control.vGrid.IsVisible = true;
                control.vGridForSwitchOnly.IsVisible = false;
                if (control.vSwitch.On != control.Toggled)
                    control.vSwitch.On = control.Toggled;
            }
        }
        #endregion
    }
}
