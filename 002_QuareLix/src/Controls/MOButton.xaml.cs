/*
 * Defines a touch-driven button control whose bindable properties copy text, font, colour,
 * alignment, image and cover settings onto child elements declared in its XAML: Label, Image,
 * CoverElement, RootElement and BorderElement. Touches on ButtonFrame go to a nested callback
 * object. When the button is enabled, that object raises Pressed as a touch begins and Release as
 * it ends, and it runs the bound Command only when an end follows an accepted begin. Two private
 * flags, shared by the callback and the button, record whether a touch has begun and whether the
 * pressed look is applied. On Android, a tap recognizer also feeds taps into the same end-of-touch
 * path.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Windows.Input;
using QuareLix.Utils;

namespace QuareLix.Controls
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class MOButton : TouchAwareView
    {
        /// <summary>
        /// Raised when an enabled button's touch begins. It is raised again when a move arrives
        /// while a touch is still marked as begun but the pressed look has been cleared.
        /// </summary>
        public event EventHandler Pressed;
        /// <summary>
        /// Raised on every touch end of an enabled button, whether or not the command then runs. It
        /// is also raised on a cancel while the pressed look is applied.
        /// </summary>
        public event EventHandler Release;

        public static readonly BindableProperty LineBreakProperty = BindableProperty.Create( nameof( LineBreak ), typeof( LineBreakMode ), typeof( MOButton ), LineBreakMode.TailTruncation, propertyChanged: OnLineBreakChanged );
        public LineBreakMode LineBreak
        {
            get { return (LineBreakMode) GetValue( LineBreakProperty ); }
            set { SetValue( LineBreakProperty, value ); }
        }
        /// <summary>
        /// The change callbacks share one pattern: a null new value is ignored, so the child
        /// element keeps its previous setting; otherwise the value is copied onto the matching
        /// child.
        /// </summary>
        static void OnLineBreakChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                button.Label.LineBreakMode = (LineBreakMode) newValue;
            }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create( nameof( Text ), typeof( string ), typeof( MOButton ), null, propertyChanged: OnTextChanged );
        public string Text
        {
            get { return (string) GetValue( TextProperty ); }
            set { SetValue( TextProperty, value ); }
        }
        static void OnTextChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                button.Label.Text = newValue.ToString();
            }
        }

        public static readonly BindableProperty TextColorKeyProperty = BindableProperty.Create( nameof( TextColorKey ), typeof( string ), typeof( MOButton ), string.Empty, propertyChanged: OnTextColorKeyChanged );
        public string TextColorKey
        {
            get { return (string) GetValue( TextColorKeyProperty ); }
            set { SetValue( TextColorKeyProperty, value ); }
        }
        static void OnTextColorKeyChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // An empty key selects white. Any other key is looked up as a Color through
                // Common.GetResources.
                button.Label.TextColor = string.IsNullOrEmpty( newValue.ToString() ) ? Color.White : Common.GetResources<Color>( newValue.ToString() );
            }
        }

        public static readonly BindableProperty TextFontProperty = BindableProperty.Create( nameof( TextFont ), typeof( string ), typeof( MOButton ), null, propertyChanged: OnTextFontChanged );
        public string TextFont
        {
            get { return (string) GetValue( TextFontProperty ); }
            set { SetValue( TextFontProperty, value ); }
        }
        static void OnTextFontChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The string is passed to the label's FontFamily as given.
                button.Label.FontFamily = newValue.ToString();
            }
        }

        /// <summary>
        /// True from an accepted touch begin until the command runs. A cancel does not clear it,
        /// and neither does an end at a negative coordinate.
        /// </summary>
        private bool _isClicked = false;
        /// <summary>
        /// True while the pressed look is applied: PressedClicked sets it and ReleaseClicked clears
        /// it. Touch moves and cancels read it to decide whether to press again or release.
        /// </summary>
        private bool _isChangedStyle = false;

        public static readonly BindableProperty IsCoverVisibleProperty = BindableProperty.Create( nameof( IsCoverVisible ), typeof( bool ), typeof( MOButton ), false, propertyChanged: OnCoverVisibleChanged );
        public bool IsCoverVisible
        {
            get { return (bool) GetValue( IsCoverVisibleProperty ); }
            set { SetValue( IsCoverVisibleProperty, value ); }
        }
        static void OnCoverVisibleChanged( BindableObject bindable, object oldValue, object newValue )
        {
            var button = bindable as MOButton;
            // This callback has no null check because the property is typed bool, so the cover's
            // visibility always follows the property. PressedClicked turns it on.
            button.CoverElement.IsVisible = (bool) newValue;
        }

        public static readonly BindableProperty CoverColorProperty = BindableProperty.Create( nameof( CoverColor ), typeof( Color ), typeof( MOButton ), new Color(), propertyChanged: OnCoverColorChanged );
        public Color CoverColor
        {
            get { return (Color) GetValue( CoverColorProperty ); }
            set { SetValue( CoverColorProperty, value ); }
        }
        static void OnCoverColorChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The cover colour becomes the background of CoverElement.
                button.CoverElement.BackgroundColor = (Color) newValue;
            }
        }

        public static readonly BindableProperty NormalColorKeyProperty = BindableProperty.Create( nameof( NormalColorKey ), typeof( string ), typeof( MOButton ), string.Empty, propertyChanged: OnNormalColorKeyChanged );
        public string NormalColorKey
        {
            get { return (string) GetValue( NormalColorKeyProperty ); }
            set { SetValue( NormalColorKeyProperty, value ); }
        }
        static void OnNormalColorKeyChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The normal colour is the background of RootElement; an empty key makes it
                // transparent.
                button.RootElement.BackgroundColor = string.IsNullOrEmpty( newValue.ToString() ) ? Color.Transparent : Common.GetResources<Color>( newValue.ToString() );
            }
        }

        public static readonly BindableProperty LineColorKeyProperty = BindableProperty.Create( nameof( LineColorKey ), typeof( string ), typeof( MOButton ), string.Empty, propertyChanged: OnLineColorKeyChanged );
        public string LineColorKey
        {
            get { return (string) GetValue( LineColorKeyProperty ); }
            set { SetValue( LineColorKeyProperty, value ); }
        }
        static void OnLineColorKeyChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The line colour is drawn as the background of BorderElement; an empty key makes
                // it transparent.
                button.BorderElement.BackgroundColor = string.IsNullOrEmpty( newValue.ToString() ) ? Color.Transparent : Common.GetResources<Color>( newValue.ToString() );
            }
        }

        public static readonly BindableProperty HorizontalLabelTextAlignmentProperty = BindableProperty.Create( nameof( HorizontalLabelTextAlignment ), typeof( TextAlignment ), typeof( MOButton ), TextAlignment.Center, propertyChanged: OnHorizontalLabelTextAlignmentChanged );
        public TextAlignment HorizontalLabelTextAlignment
        {
            get { return (TextAlignment) GetValue( HorizontalLabelTextAlignmentProperty ); }
            set { SetValue( HorizontalLabelTextAlignmentProperty, value ); }
        }
        static void OnHorizontalLabelTextAlignmentChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                button.Label.HorizontalTextAlignment = (TextAlignment) newValue;
            }
        }

        public static readonly BindableProperty TextSizeProperty = BindableProperty.Create( nameof( TextSize ), typeof( double ), typeof( MOButton ), 0.0, propertyChanged: OnTextSizeChanged );
        public double TextSize
        {
            get { return (double) GetValue( TextSizeProperty ); }
            set { SetValue( TextSizeProperty, value ); }
        }
        static void OnTextSizeChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The size is assigned straight to the label's FontSize.
                button.Label.FontSize = (double) newValue;
            }
        }

        public static readonly BindableProperty TextStyleProperty = BindableProperty.Create( nameof( TextStyle ), typeof( Style ), typeof( MOButton ), null, propertyChanged: OnTexStyleChanged );
        public Style TextStyle
        {
            get { return (Style) GetValue( TextStyleProperty ); }
            set { SetValue( TextStyleProperty, value ); }
        }
        static void OnTexStyleChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue != null )
            {
                var button = bindable as MOButton;
                // The style is applied to the inner label only, not to the whole button.
                button.Label.Style = (Style) newValue;
            }
        }

        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create( nameof( ImageSource ), typeof( ImageSource ), typeof( MOButton ), null, propertyChanged: OnImageSourceChanged );
        public ImageSource ImageSource
        {
            get { return (ImageSource) GetValue( ImageSourceProperty ); }
            set { SetValue( ImageSourceProperty, value ); }
        }
        static void OnImageSourceChanged( BindableObject bindable, object oldValue, object newValue )
        {
            if ( oldValue != newValue && newValue!= null )
            {
                var button = bindable as MOButton;
                button.Image.Source = (ImageSource) newValue;
                // The image is made visible only when a non-null source arrives. Setting the
                // source back to null leaves both Source and visibility unchanged.
                button.Image.IsVisible = true;
            }
        }

        /// <summary>
        /// There is no change callback. Command and CommandParameter are read at touch end, so a
        /// rebind takes effect on the next completed touch.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create( nameof( Command ), typeof( ICommand ), typeof( MOButton ), null );
        public ICommand Command
        {
            get { return (ICommand) GetValue( CommandProperty ); }
            set { SetValue( CommandProperty, value ); }
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create( nameof( CommandParameter ), typeof( object ), typeof( MOButton ), null );
        public object CommandParameter
        {
            get { return GetValue( CommandParameterProperty ); }
            set { SetValue( CommandParameterProperty, value ); }
        }

        public MOButton()
        {
            // InitializeComponent creates the XAML-named children (ButtonFrame, Label and the
            // rest), so it must run before any code below touches them.
            InitializeComponent();

            if(Device.RuntimePlatform == Device.Android )
            {
                // On Android a tap also goes through OnButtonClicked into the same end-of-touch
                // logic as a native touch end.
                ButtonFrame.GestureRecognizers.Add( new TapGestureRecognizer
                {
                    Command = new Command( OnButtonClicked ),
                } );
            }
            // Routes ButtonFrame's touch notifications into the nested callback below, which keeps
            // a reference to this button.
            ButtonFrame.Callback = new TouchCallback( this );
        }

        /// <summary>
        /// Turns raw touch notifications into pressed and released state on the outer button. Each
        /// handler does nothing to that state while the button is disabled.
        /// </summary>
        private class TouchCallback : IOnTouchCallback
        {
            readonly MOButton _outer;

            public TouchCallback( MOButton outer )
            {
                _outer = outer;
            }

            /// <summary>
            /// The handler reports true even when the button is disabled, in which case nothing is
            /// pressed.
            /// </summary>
            public override bool OnTouchBegin( double x, double y )
            {
                if ( _outer.IsEnabled )
                {
                    _outer.PressedClicked();
                    _outer._isClicked = true;
                }

                return true;
            }

            public override bool OnTouchEnd( double x, double y )
            {
                if ( _outer.IsEnabled )
                {
                    _outer.ReleaseClicked();

                    // A negative coordinate ends the touch without running the command. For
                    // example, an end at (-5, 20) raises Release and returns false, while
                    // _isClicked stays true.
                    if ( x < 0 || y < 0 )
                    {
                        return false;
                    }

                    // Only a touch that began on this button executes the command. Clearing the
                    // flag first means a second end finds it false and runs nothing. For example,
                    // if a native end is followed by the Android tap, the command runs once.
                    if ( _outer._isClicked )
                    {
                        _outer._isClicked = false;
                        _outer.Command?.Execute( _outer.CommandParameter );
                    }
                }

                return true;
            }

            public override bool OnTouchMove( double x, double y )
            {
                // Presses again only when a touch has begun but the pressed look was cleared,
                // which happens after a cancel or a negative-coordinate end. For example, begin,
                // cancel, then move raises Pressed again and shows the cover.
                if ( _outer.IsEnabled && !_outer._isChangedStyle && _outer._isClicked )
                {
                    _outer.PressedClicked();
                }

                return true;
            }

            public override void OnTouchCancel()
            {
                // Releases only while the pressed look is applied. _isClicked stays set, so a
                // later end at non-negative coordinates still executes the command.
                if ( _outer.IsEnabled && _outer._isChangedStyle )
                {
                    _outer.ReleaseClicked();
                }
            }
        }

        private void OnButtonClicked()
        {
            // This is the Android tap path. The point (0, 0) passes the negative-coordinate check,
            // so the command runs only if OnTouchBegin set _isClicked earlier.
            ButtonFrame.Callback?.OnTouchEnd( 0, 0 );
        }

        /// <summary>
        /// ボタンが押された時の見た目
        /// </summary>
        private void PressedClicked()
        {
            // Pressed is raised before the cover is shown.
            Pressed?.Invoke( this, EventArgs.Empty );

            // カバーをActiveに
            IsCoverVisible = true;
            // Setting IsCoverVisible goes through OnCoverVisibleChanged, which makes CoverElement
            // visible.
            _isChangedStyle = true;
        }

        /// <summary>
        /// ボタンが離れた時の見た目
        /// </summary>
        private void ReleaseClicked()
        {
            // Raises Release and clears the pressed flag only; IsCoverVisible is not changed here.
            Release?.Invoke( this, EventArgs.Empty );

            _isChangedStyle = false;
        }
    }
}
