/*
 * Builds a tappable Frame that shows a ThemedImage inside a TouchAwareView, and setting Source
 * passes the string on to the image's ThemedSource. A tap runs TransitionCommand, caught by a
 * TouchCallback on iOS and by a TapGestureRecognizer on other platforms. TransitionCommand plays a
 * brief shrink-and-restore scale animation, then runs the bound Command with CommandParameter,
 * then raises ItemTapped. In the constructor, Initialize runs before Image is created, and only
 * _contentView must already exist.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOFab : Frame
    {
        #region Properties

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
                                                                      propertyName: "Command",
                                                                      returnType: typeof(ICommand),
                                                                      declaringType: typeof(MOFab));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
                                                                               propertyName: "CommandParameter",
                                                                               returnType: typeof(object),
                                                                               declaringType: typeof(MOFab));

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            propertyName: "Source",
            returnType: typeof(string),
            declaringType: typeof(MOFab),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnSourceChanged);

        public string Source
        {
            set { SetValue(SourceProperty, value); }
            get { return (String)GetValue(SourceProperty); }
        }

        #endregion

        public ThemedImage Image { get; set; }

        /// <summary>
        /// Passes the new string to the image's ThemedSource. The image therefore follows Source
        /// even when it changes after the control is built, using the Image the constructor
        /// created.
        /// </summary>
        private static void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            Debug.WriteLine("OnSourceChanged");
            (bindable as MOFab).Image.ThemedSource = newValue as string;
        }

        /// <summary>
        /// Starts with an empty handler, so TransitionCommand can raise it without a null check
        /// even when nothing has subscribed.
        /// </summary>
        public event EventHandler ItemTapped = (object e, EventArgs a) => { };

        private TouchAwareView _contentView;

        public MOFab()
        {
            _contentView = new TouchAwareView();
            // Initialize needs _contentView on iOS, which is why _contentView is created on the
            // line before. It does not touch Image, which is created afterwards.
            Initialize();

            Image = new ThemedImage()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Aspect = Aspect.AspectFit
            };

            this.HorizontalOptions = LayoutOptions.Start;
            this.VerticalOptions = LayoutOptions.Center;
            this.HasShadow = false;
            this.Padding = new Thickness(0);
            _contentView.Children.Add(Image);
            this.Content = _contentView;
            this.SizeChanged += ResizeImage;
        }

        private void ResizeImage(object sender, EventArgs args)
        {
            // Waits until HeightRequest is positive, and its unset value of -1 keeps it waiting.
            // It then copies both requested width and height to the image and unsubscribes, so
            // later size changes no longer resize it.
            if (HeightRequest > 0)
            {
                Image.WidthRequest = this.WidthRequest;
                Image.HeightRequest = this.HeightRequest;
                this.SizeChanged -= ResizeImage;
            }
        }

        #region Methods
        public ICommand Command
        {
            set { SetValue(CommandProperty, value); }
            get { return (ICommand)GetValue(CommandProperty); }
        }

        public object CommandParameter
        {
            set { SetValue(CommandParameterProperty, value); }
            get { return GetValue(CommandParameterProperty); }
        }

        /// <summary>
        /// Because this is expression-bodied, each read builds a new Command instance. The anchors
        /// move near the centre so the pulse scales about the middle, and are restored afterwards.
        /// Command and ItemTapped fire only after both scale steps and the 50 ms pause have
        /// finished.
        /// </summary>
        private ICommand TransitionCommand => new Command(async () =>
        {
            var anchX = this.AnchorX;
            var anchY = this.AnchorY;
            this.AnchorX = 0.48;
            this.AnchorY = 0.48;
            await this.MoScaleTo(0.8, 20, Easing.CubicOut);
            await Task.Delay(50);
            await this.MoScaleTo(1, 20, Easing.CubicOut);
            this.AnchorX = anchX;
            this.AnchorY = anchY;
            Command?.Execute(CommandParameter);

            // OnTapは 最初のページでのIsEnableが聞かないのでここに。
            ItemTapped(this, EventArgs.Empty);
        });

        #endregion

        public void Initialize()
        {
            // On iOS the tap is detected through the TouchAwareView callback, with coordinates
            // reported as absolute. Other platforms clear existing gesture recognizers first, so
            // calling Initialize again does not stack a second tap handler.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    _contentView.Callback = new TouchCallback(TransitionCommand);
                    _contentView.EventsCoords = TouchAwareView.ReportedEventsCoords.Absolute;
                    break;
                default:
                    this.GestureRecognizers.Clear();
                    this.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = TransitionCommand
                    });
                    break;
            }
        }

        /// <summary>
        /// Reacts only to taps, running the transition command with a null parameter. Begin, move
        /// and end return false, and cancel does nothing.
        /// </summary>
        public class TouchCallback : TouchAwareView.IOnTouchCallback
        {
            private readonly ICommand _transitionCommand;

            public TouchCallback(ICommand transitionCommand)
            {
                _transitionCommand = transitionCommand;
            }

            public override bool OnTouchBegin(double x, double y)
            {
                return false;
            }

            public override void OnTouchCancel()
            {
            }

            public override bool OnTouchEnd(double x, double y)
            {
                return false;
            }

            public override bool OnTouchMove(double x, double y)
            {
                return false;
            }

            public override bool OnTap(double x, double y)
            {
                _transitionCommand?.Execute(null);
                return false;
            }
        }
    }
}
