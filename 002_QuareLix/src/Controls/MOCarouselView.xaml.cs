/*
 * Wraps the inner MOCarousel with a row of page-indicator dots and its own touch handling.
 * Assigning ItemsSource builds one DotModel per item, with the first selected, and then hands the
 * list to the carousel. The carousel's SelectedIndexChange event moves the selected flag between
 * dots. A TouchCallback on RoundedFrame scrolls the carousel as the finger drags, pauses
 * auto-advance and snaps to a page on release. Taps, reported by that callback or by a
 * TapGestureRecognizer, run ItemClickedCommand with the carousel's selected item.
 */
using QuareLix.Mvvm;
using QuareLix.Utils;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOCarouselView
    {
        /// <summary>
        /// Changes go to OnItemsSourcePropertyChanged, which rebuilds the dots before passing the
        /// list on to the carousel.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(MOCarouselView), propertyChanged: OnItemsSourcePropertyChanged, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(MOCarouselView), propertyChanged: OnItemTemplatePropertyChanged, defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty ItemClickedCommandProperty =
            BindableProperty.Create(nameof(ItemClickedCommand), typeof(ICommand), typeof(MOCarouselView), defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Holds one entry per item in the source and is replaced as a whole by CreateDots. It
        /// stays null until a non-empty source is assigned.
        /// </summary>
        public List<DotModel> DotsItems { get; set; }

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public ICommand ItemClickedCommand
        {
            get { return (ICommand)GetValue(ItemClickedCommandProperty); }
            set { SetValue(ItemClickedCommandProperty, value); }
        }

        /// <summary>
        /// CarouselView Construct
        /// </summary>
        public MOCarouselView()
        {
            InitializeComponent();

            // The touch callback's tap and the frame's tap recognizer both route to OnItemClicked.
            RoundedFrame.Callback = new TouchCallback(MOCarousel, OnItemClicked);
            RoundedFrame.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OnItemClicked) });
            MOCarousel.SelectedIndexChange += SelectedIndexChange;
        }

        /// <summary>
        /// selectedIndex is used directly as a list index, so it must be below the dot count. Dots
        /// built from the same list the carousel shows meet this.
        /// </summary>
        private void SelectedIndexChange(int selectedIndex)
        {
            if (DotsItems != null && DotsItems.Any())
            {
                // Clearing every dot first leaves exactly one dot selected after the next line.
                UnselectDot();
                DotsItems[selectedIndex].IsSelected = true;
            }
        }

        private void UnselectDot()
        {
            foreach (var item in DotsItems)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// Builds one dot per item, for example three dots for three items, with dot 0 selected.
        /// Indexing element 0 requires a non-empty source, which the ItemsSource change handler
        /// checks before calling this.
        /// </summary>
        public void CreateDots()
        {
            DotsItems = new List<DotModel>();
            foreach (var item in ItemsSource)
            {
                DotsItems.Add(new DotModel());
            }
            DotsItems[0].IsSelected = true;
            Dots.ItemsSource = DotsItems;
        }

        public void ChangeTimer(bool canStart)
        {
            MOCarousel.ChangeTimer(canStart);
        }

        private void OnItemClicked()
        {
            ItemClickedCommand?.Execute(MOCarousel.SelectedItem);
        }

        /// <summary>
        /// A null value, or the same reference again, is ignored. An empty list still reaches the
        /// carousel but skips CreateDots, so any earlier dots remain.
        /// </summary>
        private static void OnItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null && newValue != oldValue)
            {
                if ((newValue as IList).Count > 0)
                {
                    (bindable as MOCarouselView).CreateDots();
                }
                (bindable as MOCarouselView).MOCarousel.ItemsSource = newValue as IList;
            }
        }

        private static void OnItemTemplatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null && newValue != oldValue)
            {
                (bindable as MOCarouselView).MOCarousel.ItemTemplate = newValue as DataTemplate;
            }
        }

        /// <summary>
        /// Every visual property is derived from IsSelected and has no setter, so bindings refresh
        /// only through the notifications raised in IsSelected.
        /// </summary>
        public class DotModel : BindableBase
        {
            private const double DEFAULT_LENGHT = 6;
            private const double SELECTED_LENGHT = 10;

            private const double DEFAULT_CORNER_RADIUS = 3;
            private const double SELECTED_CORNER_RADIUS = 5;

            private const double DEFAULT_MARGIN = 4;
            private const double SELECTED_MARGIN = 2;

            /// <summary>
            /// Resource keys, resolved through Common.GetResources each time Color is read.
            /// </summary>
            private const string DEFAULT_COLOR = "ColorThemeDisabled";
            private const string SELECTED_COLOR = "ColorThemeOrange";

            private bool _isSelected;

            public double Lenght
            {
                get
                {
                    return IsSelected ? SELECTED_LENGHT : DEFAULT_LENGHT;
                }
            }

            public double CornerRadius
            {
                get
                {
                    return IsSelected ? SELECTED_CORNER_RADIUS : DEFAULT_CORNER_RADIUS;
                }
            }

            public Xamarin.Forms.Color Color
            {
                get
                {
                    return IsSelected ? Common.GetResources<Xamarin.Forms.Color>(SELECTED_COLOR) : Common.GetResources<Xamarin.Forms.Color>(DEFAULT_COLOR);
                }
            }

            public Xamarin.Forms.Thickness Margin
            {
                get
                {
                    // The horizontal margins balance the width change: a selected dot takes 10 + 2
                    // + 2 = 14 and a default dot 6 + 4 + 4 = 14, so the row does not shift when
                    // the selection moves.
                    return IsSelected ? new Xamarin.Forms.Thickness(SELECTED_MARGIN, 0) : new Xamarin.Forms.Thickness(DEFAULT_MARGIN, 0);
                }
            }

            public bool IsSelected
            {
                get
                {
                    return _isSelected;
                }
                set
                {
                    // The derived properties are re-announced only when the stored value actually
                    // changes.
                    bool isChanged = SetProperty(ref _isSelected, value);

                    if (isChanged)
                    {
                        OnPropertyChanged(nameof(Lenght));
                        OnPropertyChanged(nameof(Color));
                        OnPropertyChanged(nameof(CornerRadius));
                        OnPropertyChanged(nameof(Margin));
                    }
                }
            }
        }

        /// <summary>
        /// Carousel View touch callback message
        /// </summary>
        public class TouchCallback : TouchAwareView.IOnTouchCallback
        {
            /// <summary>
            /// Start point of the current gesture. It is null between gestures, and
            /// IsAcceptableMovement then rejects every move.
            /// </summary>
            private Point? _initPosition;
            /// <summary>
            /// The negated last horizontal step: a finger moving left gives a positive value.
            /// FinishMove uses its sign to pick the snap direction.
            /// </summary>
            private double _deltaX;

            /// <summary>
            /// Last x seen. It stays NaN until the first OnTouchBegin.
            /// </summary>
            private double _prevPosition = Double.NaN;
            private readonly MOCarousel _outer;

            private Action _itemClickedAction;

            public TouchCallback(MOCarousel outer, Action lItemClickedAction)
            {
                _itemClickedAction = lItemClickedAction;
                _outer = outer;
            }

            /// <summary>
            /// Records the start point, turns off auto-advance and stamps LastActivity. A NaN
            /// coordinate is refused.
            /// </summary>
            public override bool OnTouchBegin(double x, double y)
            {
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }

                _initPosition = new Point(x, y);
                _prevPosition = x;
                _outer.CanAutoChange = false;
                _outer.LastActivity = DateTime.Now;
                return true;
            }

            public override bool OnTouchMove(double x, double y)
            {
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }

                if (!IsAcceptableMovement(x, y))
                {
                    return false;
                }

                //Approach to avoid bouncing when the user holds on the side of the screen.
                if (x != _prevPosition)
                {
                    //Calculate direction
                    var delta = x - _prevPosition;
                    // Example: the finger moves from x 120 to 100, so delta is -20, _deltaX
                    // becomes 20 and the target scroll position grows by 20.
                    _deltaX = -delta;
                    _prevPosition = x;

                    var newScrollX = _outer.ScrollX - delta;

                    // Example with Width 300 and content 900: the new offset must lie from 0 up
                    // to, but not including, 600. A move outside that range is dropped while
                    // _prevPosition still advances.
                    var isMovementAllowed = newScrollX >= 0 && newScrollX + _outer.Width < _outer.ContentSize.Width;

                    if (isMovementAllowed)
                    {
                        // Not awaited and not animated, so the scroll follows the finger directly.
                        _outer.ScrollToAsync(newScrollX, 0, false);
                    }
                }

                return true;
            }

            /// <summary>
            /// Checks if the movement is mostly horizontal.
            /// </summary>
            /// <param name="x">The horizontal coordinate.</param>
            /// <param name="y">The vertical coordinate.</param>
            private bool IsAcceptableMovement(double x, double y)
            {
                if (!_initPosition.HasValue)
                {
                    return false;
                }

                var deltaX = Math.Abs(x - _initPosition.Value.X);
                var deltaY = Math.Abs(y - _initPosition.Value.Y);

                // Strictly greater horizontal travel is required, so an exactly diagonal move
                // counts as vertical.
                return deltaY < deltaX;
            }

            public override bool OnTouchEnd(double x, double y)
            {
                if (x.Equals(Double.NaN) || y.Equals(Double.NaN))
                {
                    return false;
                }
                Log.d(this, "OnTouchEnd");
                FinishMove();
                return true;
            }

            public override void OnTouchCancel()
            {
                Log.d(this, "OnTouchCancel");
                FinishMove();
            }

            /// <summary>
            /// Runs the click action whatever the coordinates.
            /// </summary>
            public override bool OnTap(double x, double y)
            {
                _itemClickedAction?.Invoke();
                return true;
            }

            /// <summary>
            /// Snaps to a whole page. Example with ScrollX 450 and Width 300, giving 1.5: a
            /// positive _deltaX (last step leftward) gives Ceiling 2, a negative one gives Floor 1,
            /// and zero gives Math.Round(1.5), which is 2 under the default round-to-even rule.
            /// </summary>
            private void FinishMove()
            {
                _initPosition = null;

                double division = _outer.ScrollX / _outer.Width;

                double destiny = _deltaX < 0 ? Math.Floor(division) : _deltaX > 0 ? Math.Ceiling(division) : Math.Round(division);

                _outer.ScrollToIndex((int)destiny);
            }
        }
    }
}
