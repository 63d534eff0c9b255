/*
 * Shows a PIN or password entry as a row of PinBox view models, one per character slot. Init
 * rebuilds the whole box list from Length, PinType, Spacing, ShowPassword and the two colours,
 * then publishes it through PinBoxes. SetMOPinCode maps the current Password onto those boxes,
 * filling the typed characters and highlighting the next slot. Init must run before SetMOPinCode,
 * because SetMOPinCode indexes the private _pinBoxes list that Init creates.
 */
using System.Collections.Generic;
using QuareLix.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOPinCode : Grid
    {
        public static readonly BindableProperty PinBoxesProperty =
            BindableProperty.Create("PinBoxes", typeof(List<PinBox>), typeof(MOPinCode),
                new List<PinBox>(), BindingMode.OneWay);

        /// <summary>
        /// SetMOPinCode and ResetBoxes edit the boxes through this field, which holds the same
        /// instance that PinBoxes holds after Init.
        /// </summary>
        private List<PinBox> _pinBoxes;

        public List<PinBox> PinBoxes
        {
            get
            {
                return (List<PinBox>)GetValue(PinBoxesProperty);
            }
            set
            {
                SetValue(PinBoxesProperty, value);
            }
        }

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create("Spacing", typeof(double), typeof(MOPinCode),
                0.0, BindingMode.OneWay);

        public double Spacing
        {
            get
            {
                return (double)GetValue(SpacingProperty);
            }
            set
            {
                SetValue(SpacingProperty, value);
            }
        }

        /// <summary>
        /// PinType and Spacing have no change callback, so new values take effect only the next
        /// time Init rebuilds the boxes.
        /// </summary>
        public static readonly BindableProperty PinTypeProperty =
            BindableProperty.Create("PinType", typeof(PinType), typeof(MOPinCode), PinType.PIN, BindingMode.OneWay);

        public PinType PinType
        {
            get
            {
                return (PinType)GetValue(PinTypeProperty);
            }
            set
            {
                SetValue(PinTypeProperty, value);
            }
        }

        public static readonly BindableProperty LengthProperty =
            BindableProperty.Create("Length", typeof(int), typeof(MOPinCode), 2, BindingMode.OneWay, propertyChanged: OnLengthChanged);

        public int Length
        {
            get
            {
                return (int)GetValue(LengthProperty);
            }
            set
            {
                SetValue(LengthProperty, value);
                SetMOPinCode();
            }
        }

        /// <summary>
        /// Runs on every change of Length, including bound changes that skip the CLR setter, and
        /// rebuilds the list to the new count.
        /// </summary>
        private static void OnLengthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue || bindable == null)
                return;

            var pinCode = (MOPinCode)bindable;
            pinCode.Init();
        }

        public static readonly BindableProperty ShowPasswordProperty =
            BindableProperty.Create("ShowPassword", typeof(bool), typeof(MOPinCode),
                false, BindingMode.OneWay, propertyChanged: OnShowPasswordChanged);

        public bool ShowPassword
        {
            get
            {
                return (bool)GetValue(ShowPasswordProperty);
            }
            set
            {
                SetValue(ShowPasswordProperty, value);
                Init();
                SetMOPinCode();
            }
        }

        /// <summary>
        /// Bindings set the value without calling the CLR setter. Routing the value back through
        /// ShowPassword makes the setter rebuild the boxes with the new IsPin flag and re-apply
        /// Password. The nested SetValue passes the value already stored, so no loop follows.
        /// </summary>
        private static void OnShowPasswordChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue.Equals(newValue))
                return;

            var pinCode = (MOPinCode)bindable;
            pinCode.ShowPassword = (bool)newValue;
        }

        public static readonly BindableProperty PasswordProperty =
            BindableProperty.Create("Password", typeof(string), typeof(MOPinCode),
                string.Empty, BindingMode.TwoWay, propertyChanged: OnPasswordChanged);

        public string Password
        {
            get
            {
                return (string)GetValue(PasswordProperty);
            }
            set
            {
                SetValue(PasswordProperty, value);
                SetMOPinCode();
            }
        }

        /// <summary>
        /// As with ShowPassword, this forwards bound updates through the Password setter so that
        /// SetMOPinCode redraws the boxes.
        /// </summary>
        private static void OnPasswordChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (Equals(oldValue, newValue))
                return;

            var pinCode = (MOPinCode)bindable;
            pinCode.Password = (string)newValue;
        }

        public static readonly BindableProperty ActiveColorProperty =
            BindableProperty.Create("ActiveColor", typeof(Color), typeof(MOPinCode), 
                Color.Transparent, BindingMode.OneWay, propertyChanged: OnColorChanged);

        public Color ActiveColor
        {
            get
            {
                return (Color)GetValue(ActiveColorProperty);
            }
            set
            {
                SetValue(ActiveColorProperty, value);
            }
        }

        public static readonly BindableProperty InactiveColorProperty =
            BindableProperty.Create("InactiveColor", typeof(Color), typeof(MOPinCode),
                Color.Transparent, BindingMode.OneWay, propertyChanged: OnColorChanged);

        public Color InactiveColor
        {
            get
            {
                return (Color)GetValue(InactiveColorProperty);
            }
            set
            {
                SetValue(InactiveColorProperty, value);
            }
        }

        /// <summary>
        /// Shared by both colour properties. PinBox colours raise no notification, so fresh boxes
        /// are built instead of updating the existing ones.
        /// </summary>
        private static void OnColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue == newValue)
                return;

            var pinCode = (MOPinCode)bindable;
            pinCode.Init();
        }

        public MOPinCode()
        {
            // the Content of this control is loaded from XAML
            InitializeComponent();

            Init();
            SetMOPinCode();
        }

        /// <summary>
        /// Builds Length new boxes, each copying the current colours and IsPin flag, and highlights
        /// the first one as the starting slot.
        /// </summary>
        private void Init()
        {
            // The list compares by reference, so assigning a fresh instance is what lets PinBoxes
            // count as changed and notify its bindings.
            _pinBoxes = new List<PinBox>();

            _pinBoxes.Clear();

            for (int i = 0; i < Length; i++)
            {
                var pin = new PinBox();

                // For PIN entry the third box gets a wider right margin to open a gap in the row;
                // with Spacing 10 the margin becomes 16.
                if (PinType == PinType.PIN && i == 2)
                    pin.Margin = new Thickness(0, 0, Spacing + 6, 0);

                // When ShowPassword is false, the boxes show a dot instead of the typed character.
                pin.IsPin = !ShowPassword;
                pin.ActiveColor = ActiveColor;
                pin.InactiveColor = InactiveColor;

                _pinBoxes.Add(pin);
            }

            _pinBoxes[0].IsActive = true;

            // A new list instance is filled and assigned to PinBoxes.
            PinBoxes = _pinBoxes;
        }

        /// <summary>
        /// The number of characters typed is both the count of boxes to fill and the index of the
        /// box to highlight.
        /// </summary>
        private void SetMOPinCode()
        {
            // A null Password counts as zero characters.
            var index = Password?.Length ?? 0;

            ResetBoxes();

            // With Length 4, Password "12" gives index 2, so box 2 turns active and boxes 0 and 1
            // show "1" and "2". With "1234" the index 4 is past the end, so no box is active and
            // all four are filled.
            if (index < _pinBoxes.Count)
            {
                _pinBoxes[index].IsActive = true;
            }

            if (index > 0)
            {
                // The second bound keeps a Password longer than Length from indexing past the last
                // box; the extra characters are not shown.
                for (int i = 0; i < Password.Length && i < _pinBoxes.Count; i++)
                {
                    _pinBoxes[i].Digit = Password[i].ToString();
                }
            }
        }

        /// <summary>
        /// Clears each box's highlight and character so that SetMOPinCode can redraw from the
        /// password alone.
        /// </summary>
        private void ResetBoxes()
        {
            foreach (var box in _pinBoxes)
            {
                box.IsActive = false;
                box.Digit = string.Empty;
            }
        }
    }

    public class PinBox : BindableBase
    {
        private bool _isActive;
        private string _digit;
        private Thickness _margin;

        /// <summary>
        /// Init sets these before the box is published, and they raise no change notification.
        /// </summary>
        public Color ActiveColor { get; internal set; }
        public Color InactiveColor { get; internal set; }
        public bool IsPin { get; internal set; }
        public bool IsActive
        { 
            get 
            { 
                return _isActive; 
            }
            set
            {
                // Color is derived from IsActive, so it is re-announced only when SetProperty
                // reports a change.
                if (SetProperty(ref _isActive, value, nameof(IsActive)))
                {
                    OnPropertyChanged(nameof(Color));
                }
            }
        }
        public Thickness Margin
        {
            get
            {
                return _margin;
            }
            set
            {
                SetProperty(ref _margin, value, nameof(Margin));
            }
        }
        public string Digit
        {
            get
            {
                return _digit;
            }
            set
            {
                // DigitImage is derived from Digit, so it is re-announced whenever Digit changes.
                if (SetProperty(ref _digit, value, nameof(Digit)))
                {
                    OnPropertyChanged(nameof(DigitImage));
                }
            }
        }
        /// <summary>
        /// An empty Digit gives an empty name, masked boxes give "dot", and visible boxes build a
        /// name from the character; for example, Digit "7" gives "digit_big_7".
        /// </summary>
        public string DigitImage
        {
            get
            {
                if (string.IsNullOrEmpty(_digit))
                    return string.Empty;

                if (IsPin)
                    return "dot"; 

                return $"digit_big_{_digit}";
            }
        }
        /// <summary>
        /// Picks the active or inactive colour copied in by Init, depending on whether this box is
        /// the highlighted slot.
        /// </summary>
        public Color Color
        {
            get
            {
                if (!IsActive)
                    return InactiveColor;

                return ActiveColor;
            }
        }

    }
}
