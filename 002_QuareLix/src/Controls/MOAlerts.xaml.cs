/*
 * Shows a list of alerts as a stack of at most two cards built from ItemTemplate, where the top
 * card can be dragged right to dismiss it. Setting ItemsSource or ItemTemplate rebuilds the stack
 * from the first two items and keeps the bound list in _actualItems, and the top card's item is
 * published through SelectedItem. The nested TouchCallback receives touch events from RoundedFrame
 * and drags the top card horizontally. On release it either animates the card back or slides it
 * off; after a slide-off, RemoveAlert runs AlertRemovedCommand and UpdateView drops the item from
 * the list and brings the next one in underneath. Taps from the callback or the tap recognizer
 * cancel the drag state and then run ItemClickedCommand with SelectedItem.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Point = Xamarin.Forms.Point;
using Rectangle = Xamarin.Forms.Rectangle;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOAlerts : ContentView
    {
        /// <summary>
        /// Two-way, so binders see which alert is on top; the control writes it after every rebuild
        /// or removal and sets it to null once the list is empty.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = 
            BindableProperty.Create(
                propertyName: "SelectedItem", 
                returnType: typeof(object), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay);

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// A new list, or a new template below, triggers a full rebuild in ItemsSourceChanged;
        /// nothing here subscribes to changes made inside the same list.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = 
            BindableProperty.Create(
                propertyName: "ItemsSource", 
                returnType: typeof(IList), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: (bindableObject, oldValue, newValue) =>
        {
            ((MOAlerts) bindableObject).ItemsSourceChanged(); 
        });

        public IList ItemsSource
        {
            get => (IList) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty,  value);
        }

        /// <summary>
        /// Holds the same reference as ItemsSource, so UpdateView's RemoveAt(0) shrinks the bound
        /// list itself; item 0 matches the top card and item 1 the card beneath it.
        /// </summary>
        private IList _actualItems;
        public static readonly BindableProperty ItemTemplateProperty = 
            BindableProperty.Create(
                propertyName: "ItemTemplate", 
                returnType: typeof(DataTemplate), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: (bindableObject, oldValue, newValue) =>
                {
                    ((MOAlerts) bindableObject).ItemsSourceChanged();
                });

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate) GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
        
        /// <summary>
        /// Executed with SelectedItem when the card area is tapped; see OnItemClicked.
        /// </summary>
        public static readonly BindableProperty ItemClickedCommandProperty = 
            BindableProperty.Create(
                propertyName: "ItemClickedCommand", 
                returnType: typeof(ICommand), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public ICommand ItemClickedCommand
        {
            get => (ICommand) GetValue(ItemClickedCommandProperty);
            set => SetValue(ItemClickedCommandProperty, value);
        }
        
        /// <summary>
        /// Executed with the top card's item after its slide-off animation finishes and before that
        /// item is removed from the list.
        /// </summary>
        public static readonly BindableProperty AlertRemovedCommandProperty = 
            BindableProperty.Create(
                propertyName: "AlertRemovedCommand", 
                returnType: typeof(ICommand), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public ICommand AlertRemovedCommand
        {
            get => (ICommand) GetValue(AlertRemovedCommandProperty);
            set => SetValue(AlertRemovedCommandProperty, value);
        }
        
        /// <summary>
        /// Executed with null once the last alert has been swiped away, right after the control
        /// hides itself.
        /// </summary>
        public static readonly BindableProperty AllAlertsRemovedCommandProperty = 
            BindableProperty.Create(
                propertyName: "AllAlertsRemovedCommand", 
                returnType: typeof(ICommand), 
                declaringType: typeof(MOAlerts), 
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public ICommand AllAlertsRemovedCommand
        {
            get => (ICommand) GetValue(AllAlertsRemovedCommandProperty);
            set => SetValue(AllAlertsRemovedCommandProperty, value);
        }

        public MOAlerts()
        {
            InitializeComponent();
            // The callback receives RoundedFrame's touches for dragging, and its OnTap reports
            // taps through the same OnItemClicked path as the recognizer below.
            RoundedFrame.Callback =
                new TouchCallback(this, () => OnItemClicked());
            RoundedFrame.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => OnItemClicked())
            });
        }

        private void OnItemClicked()
        {
            // Runs first so a tap resets any half-finished drag: it clears the stored start point
            // and, on Android, settles the card back or off before the command fires.
            RoundedFrame.Callback?.OnTouchCancel();
            ItemClickedCommand?.Execute(SelectedItem);
        }

        /// <summary>
        /// Called by TouchCallback.RemoveAlert after the top card has slid off. With items A, B, C
        /// the grid holds B under A; after the call it holds C under B, and SelectedItem is B.
        /// </summary>
        internal void UpdateView()
        {
            if (_actualItems == null)
                return;
            
            if (_actualItems.Count == 0) 
                return;
            
            // The last child is the view that was dragged off screen; removing it leaves the
            // former second card on top.
            MainContentGrid.Children.RemoveAt(MainContentGrid.Children.Count-1);
            _actualItems.RemoveAt(0);
            
            // Nothing left: hide the whole control and notify binders through
            // AllAlertsRemovedCommand.
            if (_actualItems.Count == 0)
            {
                SelectedItem = null;
                IsVisible = false;
                AllAlertsRemovedCommand?.Execute(null);
                return;
            }
            
            // One item left means there is no card beneath, so the shadow and the 8-unit bottom
            // margin used for a stack are dropped.
            if (_actualItems.Count == 1)
            {
                ShadowGrid.IsVisible = false;
                MainContentGrid.Margin = new Thickness(0,0,0,0);
            }

            else if (_actualItems.Count > 1)
            {
                // The new second card shows item 1 and goes in at index 0, so it is drawn beneath
                // the current top card.
                var itemView = (View) ItemTemplate.CreateContent();
                if (itemView != null)
                    itemView.BindingContext = _actualItems[1];
                MainContentGrid.Children.Insert(0, itemView);
            }

            // The top card is the grid's last child, so its BindingContext is the item now in
            // front.
            SelectedItem = MainContentGrid.Children.Last().BindingContext;
        }

        /// <summary>
        /// Rebuilds the stack from scratch. On a missing template or a null or empty list it only
        /// hides the control, leaving the previous cards and _actualItems in place.
        /// </summary>
        private void ItemsSourceChanged()
        {
            if (ItemTemplate == null || ItemsSource == null)
            {
                IsVisible = false;
                return;
            }

            if (ItemsSource.Count == 0)
            {
                IsVisible = false;
                return;
            }

            IsVisible = true;
            _actualItems = ItemsSource;
            MainContentGrid.Children.Clear();

            // Each view is inserted at index 0, so the first item ends up as the last child on top
            // and the second beneath it. The loop stops once two views exist, so a list of ten
            // alerts still creates only two views.
            foreach (var item in ItemsSource)
            {
                var itemView = (View) ItemTemplate.CreateContent();
                if (itemView != null)
                    itemView.BindingContext = item;
                MainContentGrid.Children.Insert(0, itemView);
                if (MainContentGrid.Children.Count > 1)
                    break;
            }

            // A second card peeks out below, so the shadow layer is shown and 8 units are reserved
            // at the bottom for it.
            if (MainContentGrid.Children.Count > 1)
            {
                ShadowGrid.IsVisible = true;
                MainContentGrid.Margin = new Thickness(0,0,0,8);
            }

            else if (MainContentGrid.Children.Count == 1)
            {
                ShadowGrid.IsVisible = false;
                MainContentGrid.Margin = new Thickness(0,0,0,0);
            }

            // SelectedItem becomes ItemsSource[0], the item on the top card.
            if (MainContentGrid.Children.Count > 0)
                SelectedItem = MainContentGrid.Children.Last().BindingContext;
        }

        /// <summary>
        /// Turns touch events on the frame into a horizontal drag of the top card and, on release,
        /// decides whether that card is dismissed or returned. _initPosition and _prevPosition hold
        /// the state of one gesture and are cleared by FinishMove.
        /// </summary>
        public class TouchCallback : TouchAwareView.IOnTouchCallback
        {
            private readonly MOAlerts _outer;

            /// <summary>
            /// Fling threshold: a change of more than 8 units between the last move and the release
            /// point.
            /// </summary>
            private const float VIEW_DRAG_REQUIRED_DIFF_FOR_FLING = 8f;
            /// <summary>
            /// Swipe threshold: more than 30 units between where the touch started and where it
            /// ended.
            /// </summary>
            private const float VIEW_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE = 30f;
            
            private Point? _initPosition;
            private Action _itemClickedAction;
            /// <summary>
            /// X of the most recent accepted move, used by SettleView to measure the final step
            /// before release.
            /// </summary>
            private double? _prevPosition;
            
            /// <summary>
            /// The top card, or null when the grid is empty; every drag and animation acts on this
            /// view.
            /// </summary>
            private View ActualView => _outer.MainContentGrid.Children.Any()
                ? _outer.MainContentGrid.Children.Last()
                : null;
            
            public TouchCallback(MOAlerts outer, Action lItemClickedAction)
            {
                _itemClickedAction = lItemClickedAction;
                _outer = outer;
            }

            public override bool OnTouchBegin(double x, double y)
            {
                // double.Equals treats NaN as equal to NaN, so these checks catch NaN coordinates,
                // which a plain == comparison would miss.
                if (x.Equals(double.NaN) || y.Equals(double.NaN) || ActualView == null)
                    return false;

                // Without this start point OnTouchMove rejects every move, so a begin refused
                // above disables dragging for the gesture.
                _initPosition = new Point(x, y);
                Log.d(null, "OnTouchBegin", "OnTouchBegin");
                return true;
            }

            public override bool OnTouchMove(double x, double y)
            {
                if (x.Equals(double.NaN) || y.Equals(double.NaN) || ActualView == null || _initPosition == null)
                    return false;
                
                // Moves that are more vertical than horizontal are refused without moving the
                // card.
                if (!IsAcceptableMovement(x, y))
                    return false;
                
                // No horizontal change from the start, so there is nothing to drag.
                if (x == _initPosition.Value.X)
                    return true;

                // Recorded before dragging so SettleView can compare the release point with the
                // last move.
                _prevPosition = x;
                var diff = x - _initPosition.Value.X;
                Log.d(null, "OnTouchMove", "OnTouchMove");
                // The offset is measured from the touch start, not from the previous move: a start
                // at x 40 and a move to x 100 places the card at TranslationX 60.
                DragViewTo(diff);
                return true;
            }
            
            /// <summary>
            /// Clamps to between 0 and the card's width, so the card only moves right and never
            /// more than one width; a drag of -20 leaves it at 0.
            /// </summary>
            internal void DragViewTo(double x)
            {
                var validX = LimitToViewBounds(x);
                ChangeContentPosition(validX);
            }

            private void ChangeContentPosition(double rawOffset)
            {
                MoveView(ViewCustomRectangle(rawOffset));
            }

            private Rectangle ViewCustomRectangle(double offset)
            {
                return new Rectangle(
                    offset,
                    0, 
                    ActualView.Width, 
                    ActualView.Height);
            }

            private double LimitToViewBounds(double xPosition)
            {
                return Math.Min(ActualView.Width, Math.Max(0, xPosition));
            }

            /// <summary>
            /// Only translation changes, so layout is untouched and the card is drawn displaced
            /// from its slot.
            /// </summary>
            private void MoveView(Rectangle rect)
            {
                Log.d(null, "MoveView", "MoveView");
                ActualView.TranslationX = rect.X;
                ActualView.TranslationY = rect.Y;
            }
            
            /// <summary>
            /// Accepts a move only when the vertical distance from the start is at most the
            /// horizontal one: from (0,0), a move to (10,10) passes and (10,11) fails.
            /// </summary>
            private bool IsAcceptableMovement(double x, double y)
            {
                Log.d(null, "IsAcceptableMovement", "IsAcceptableMovement");
                if (_initPosition == null)
                    return false;
                
                var xDiff = Math.Abs(x - _initPosition.Value.X);
                var yDiff = Math.Abs(y - _initPosition.Value.Y);

                return yDiff <= xDiff;
            }

            /// <summary>
            /// Awaits MoTranslateTo on the top card with a duration argument of 125 and SinOut
            /// easing.
            /// </summary>
            private async Task AnimateView(Rectangle rect)
            {
                Log.d(null, "AnimateView", "AnimateView");
                await ActualView.MoTranslateTo(rect.X, rect.Y, 125, Easing.SinOut);
            }

            /// <summary>
            /// Chooses between dismissing and returning the card from the release x. Returns true
            /// when the fling or swipe rule decided, and false when it fell back to the card's
            /// current offset, even if that fallback removed the card.
            /// </summary>
            private bool SettleView(double endPoint)
            {
                Log.d(null, "SettleView", "SettleView");
                var view = ActualView;
                if (view == null) 
                    return false;

                // With no recorded move, last equals endPoint and the fling step is zero.
                var last = _prevPosition ?? endPoint;
                var velocityPer = endPoint - last;
                var wholeDistance = _initPosition != null ? endPoint - _initPosition.Value.X : 0;

                // A last move at x 100 and a release at x 112 give 12, above 8, so the card is
                // removed; a release at x 88 gives -12 and sends it back.
                if (Math.Abs(velocityPer) > VIEW_DRAG_REQUIRED_DIFF_FOR_FLING)
                {
                    if (velocityPer > 0)
                        RemoveAlert();
                    else
                        BackToStartWithAlert();
                    return true;
                }

                // A drag of more than 30 units from the touch start counts as a swipe; it is then
                // judged by its direction and by where the finger ends relative to half the card's
                // width, not by the card's offset.
                if (Math.Abs(wholeDistance) > VIEW_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE)
                {
                    if (wholeDistance > 0 && endPoint >= view.Width / 2)
                        RemoveAlert();
                    else
                        BackToStartWithAlert();
                    return true;
                }

                // Short drags are judged by position alone: more than half the card's width off
                // its slot removes it.
                if (view.TranslationX > view.Width / 2)
                    RemoveAlert();
                else
                    BackToStartWithAlert();

                return false;
            }

            /// <summary>
            /// async void, so callers do not wait and the gesture state is reset before the
            /// animation finishes.
            /// </summary>
            private async void BackToStartWithAlert()
            {
                Log.d(null, "BackToStartWithAlert", "BackToStartWithAlert");
                await AnimateView(new Rectangle(0,0, ActualView.Width, ActualView.Height));
            }
            
            /// <summary>
            /// The command and UpdateView run only after the slide-off animation completes, so
            /// SelectedItem still names the card that left.
            /// </summary>
            private async void RemoveAlert()
            {
                Log.d(null, "RemoveAlert", "RemoveAlert");
                await AnimateView(new Rectangle(ActualView.Width,0, ActualView.Width, ActualView.Height));
                _outer.AlertRemovedCommand?.Execute(_outer.SelectedItem);
                _outer.UpdateView();
            }

            public override bool OnTouchEnd(double x, double y)
            {
                Log.d(null, "OnTouchEnd", "OnTouchEnd");
                // NaN coordinates return early without FinishMove, so the stored start point is
                // kept for later events.
                if (x.Equals(double.NaN) || y.Equals(double.NaN))
                    return false;
                
                if (_initPosition == null)
                {
                    FinishMove();
                    return false;
                }
                
                var res = SettleView(x);
                FinishMove();
                return res;
            }

            /// <summary>
            /// Also called by OnItemClicked on every tap.
            /// </summary>
            public override void OnTouchCancel()
            {
                Log.d(null, "OnTouchCancel", "OnTouchCancel");
                // Only on Android is the card settled here by its offset; elsewhere a cancel just
                // forgets the gesture and leaves the card where it was dragged.
                if (Device.RuntimePlatform == Device.Android)
                {
                    if (ActualView.TranslationX > ActualView.Width / 2)
                        RemoveAlert();
                    else
                        BackToStartWithAlert();
                }

                FinishMove();
            }

            public override bool OnTap(double x, double y)
            {
                Log.d(null, "OnTap", "OnTap");
                // Reports the tap as handled even when no action was given.
                _itemClickedAction?.Invoke();
                return true;
            }
            
            /// <summary>
            /// Clears per-gesture state, so OnTouchMove refuses moves until OnTouchBegin records a
            /// new start.
            /// </summary>
            private void FinishMove()
            {
                _initPosition = null;
                _prevPosition = null;
            }
        }
    }
}
