/*
 * Loading indicator that spins two images in opposite directions inside a grid sized from a preset
 * or from custom dimensions. Change callbacks for Type, CustomWidth and CustomHeight all go to
 * ResizeControl, which sets this control's size requests and copies them to the inner grid.
 * Visibility drives the animation: becoming visible, or being attached while visible, calls
 * StartAnimation, and becoming hidden calls StopAnimation. The two share a cancellation source and
 * an animating flag, and the animation keeps repeating until that source is cancelled.
 */
using System;
using System.Threading;
using QuareLix.Enums;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOThrobber : StackLayout
    {
        /// <summary>
        /// Replaced on each StartAnimation; cancelling it makes the animation's repeat check return
        /// false, so the loop ends.
        /// </summary>
        CancellationTokenSource _cts;
        /// <summary>
        /// Keeps StartAnimation from committing a second animation; DoAnimation sets it, and
        /// StopAnimation or the animation's finished callback clears it.
        /// </summary>
        bool _isAnimating = false;

        #region Properties
        #region Create Properties

        public static readonly BindableProperty TypeProperty =
           BindableProperty.Create(propertyName: nameof(Type),
                 returnType: typeof(ThrobberType),
                 declaringType: typeof(MOThrobber),
                 defaultValue: ThrobberType.Small,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: OnTypeChanged,
                 validateValue: null,
                 propertyChanging: null,
                 coerceValue: null,
                 defaultValueCreator: null);

        /// <summary>
        /// Read only when Type is Custom; a change still calls ResizeControl, which for the other
        /// types just reapplies the preset size.
        /// </summary>
        public static readonly BindableProperty CustomWidthProperty =
           BindableProperty.Create(propertyName: nameof(CustomWidth),
                 returnType: typeof(double),
                 declaringType: typeof(MOThrobber),
                 defaultValue: 29d,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: OnCustomWidthChanged,
                 validateValue: null,
                 propertyChanging: null,
                 coerceValue: null,
                 defaultValueCreator: null);

        public static readonly BindableProperty CustomHeightProperty =
           BindableProperty.Create(propertyName: nameof(CustomHeight),
                 returnType: typeof(double),
                 declaringType: typeof(MOThrobber),
                 defaultValue: 29d,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: OnCustomHeightChanged,
                 validateValue: null,
                 propertyChanging: null,
                 coerceValue: null,
                 defaultValueCreator: null);

        public static readonly BindableProperty ColorProperty =
           BindableProperty.Create(propertyName: nameof(Color),
                 returnType: typeof(Color),
                 declaringType: typeof(MOThrobber),
                 defaultValue: Color.White,
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: null,
                 validateValue: null,
                 propertyChanging: null,
                 coerceValue: null,
                 defaultValueCreator: null);

        #endregion
        public ThrobberType Type
        {
            get
            {
                return (ThrobberType)GetValue(TypeProperty);
            }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        /// <summary>
        /// Ignores bindables that aren't an MOThrobber; otherwise resizes to match the new Type.
        /// </summary>
        static void OnTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOThrobber;

            if (control != null && newValue != null)
            {
                control.ResizeControl();
            }
        }

        public double CustomWidth
        {
            get
            {
                return (double)GetValue(CustomWidthProperty);
            }
            set
            {
                SetValue(CustomWidthProperty, value);
            }
        }

        static void OnCustomWidthChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOThrobber;

            if (control != null && newValue != null)
            {
                control.ResizeControl();
            }
        }

        public double CustomHeight
        {
            get
            {
                return (double)GetValue(CustomHeightProperty);
            }
            set
            {
                SetValue(CustomHeightProperty, value);
            }
        }

        static void OnCustomHeightChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as MOThrobber;

            if (control != null && newValue != null)
            {
                control.ResizeControl();
            }
        }

        public Color Color
        {
            get
            {
                return (Color)GetValue(ColorProperty);
            }
            set
            {
                SetValue(ColorProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run before Type is set, because ResizeControl writes to xGrid,
        /// which comes from the XAML.
        /// </summary>
        public MOThrobber()
        {
            InitializeComponent();
            BackgroundColor = Color.Transparent;
            Type = ThrobberType.Small;
        }

        /// <summary>
        /// Attaching to a parent starts or stops the animation according to the current visibility;
        /// detaching (Parent null) leaves it as it is.
        /// </summary>
        protected override void OnParentSet()
        {
            base.OnParentSet();

            if (Parent != null)
            {
                if (IsVisible)
                {
                    StartAnimation();
                }
                else
                {
                    StopAnimation();
                }
            }
        }

        /// <summary>
        /// Only IsVisible changes are handled here; they start or stop the animation so that it
        /// runs only while the throbber is shown.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == IsVisibleProperty.PropertyName)
            {
                if (IsVisible)
                {
                    StartAnimation();
                }
                else
                {
                    StopAnimation();
                }
            }
        }

        /// <summary>
        /// The flag is cleared first so that a following StartAnimation can commit a new animation;
        /// a source that is already cancelled is not cancelled again.
        /// </summary>
        public void StopAnimation()
        {
            _isAnimating = false;

            if (_cts != null && !_cts.IsCancellationRequested)
                _cts.Cancel();
        }

        /// <summary>
        /// A new source is needed because a cancelled one can't be reset; the previous source is
        /// simply replaced.
        /// </summary>
        public void StartAnimation()
        {
            if (_isAnimating)
                return;

            _cts = new CancellationTokenSource();

            DoAnimation(_cts.Token);
        }

        /// <summary>
        /// Builds one parent animation holding two rotations that both span the whole 0–1 range, so
        /// they run together: xImageLoading turns 0→360 while xImageLoading2 turns 360→0. Commit
        /// runs it on xGrid under the name DoubleRotation, with a 16 ms step and 650 ms per cycle,
        /// and repeats while the token is not cancelled. Exceptions are logged, not rethrown.
        /// </summary>
        void DoAnimation(CancellationToken cancellation)
        {
            try
            {
                // If the token is already cancelled, nothing is committed and the flag stays
                // false.
                if (cancellation.IsCancellationRequested)
                    return;

                _isAnimating = true;
                var OldAnchorX = AnchorX;
                var OldAnchorY = AnchorY;

                AnchorX = 0.5;
                AnchorY = 0.5;

				var parentAnimation = new Animation();

				var firstRotation = new Animation(f => xImageLoading.Rotation = f, 0, 360, Easing.Linear);
				var secondRotation = new Animation(f => xImageLoading2.Rotation = f, 360, 0, Easing.Linear);

				parentAnimation.Add(0, 1, firstRotation);
				parentAnimation.Add(0, 1, secondRotation);

				// The finished callback puts both images back at their starting angles and clears
				// the flag, so StartAnimation can run again.
				parentAnimation.Commit(xGrid, "DoubleRotation", 16, 650, null, (x, y) =>
				{
					xImageLoading.Rotation = 0;
					xImageLoading2.Rotation = 360;
					_isAnimating = false;
				}, () => cancellation.IsCancellationRequested == false);

				AnchorX = OldAnchorX;
				AnchorY = OldAnchorY;
            }
            catch (Exception e)
            {
                Log.d(this, e.Message);
            }
        }

        /// <summary>
        /// Maps Type to a size: Small is 29×29, Medium 58×58 and Large 96×96, while Custom uses
        /// CustomWidth and CustomHeight, so 40 and 20 give a control 40 wide and 20 high. Any other
        /// value keeps the current requests.
        /// </summary>
        void ResizeControl()
        {
            switch (Type)
            {
                case ThrobberType.Small:
					HeightRequest = 29d;
					WidthRequest = 29d;
                    break;
                case ThrobberType.Medium:
					HeightRequest = 58d;
					WidthRequest = 58d;
                    break;
                case ThrobberType.Large:
					HeightRequest = 96d;
					WidthRequest = 96d;
                    break;
                case ThrobberType.Custom:
                    HeightRequest = CustomHeight;
                    WidthRequest = CustomWidth;
                    break;
                default:
                    break;
            }

            // The inner grid takes the same requests, so the grid that holds the animation follows
            // the control's size.
            xGrid.WidthRequest = WidthRequest;
            xGrid.HeightRequest = HeightRequest;
        }
    }
}
