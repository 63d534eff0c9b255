/*
 * Paints the two halves of this Grid, xLeftPart and xRightPart, either in a selection colour or
 * Transparent. Three bindable properties drive it. Each flag's changed callback repaints only its
 * own half, and the SelectionColor callback repaints both halves from the current flags, so the
 * result is the same whichever property is set first. ShowSelection and ClearSelection only set
 * the two flags and leave the painting to those callbacks.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MODashItemSelector : Grid
	{
        public MODashItemSelector()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The colour defaults to Transparent and arrives through a OneWay binding. Example: with
        /// IsLeftSelection true and IsRightSelection false, setting Red paints the left half red
        /// and keeps the right half Transparent.
        /// </summary>
        public static readonly BindableProperty SelectionColorProperty =
            BindableProperty.Create("SelectionColor", typeof(Color), typeof(MODashItemSelector), Color.Transparent, BindingMode.OneWay,
            null, (bindable, oldValue, newValue) =>
            {
                var view = bindable as MODashItemSelector;
                // The property already holds newValue at this point, so this set stores an equal
                // value and does not raise the callback again.
                view.SelectionColor = (Color)newValue;
                view.xLeftPart.BackgroundColor = view.IsLeftSelection ? view.SelectionColor : Color.Transparent;
                view.xRightPart.BackgroundColor = view.IsRightSelection ? view.SelectionColor : Color.Transparent;
            });

        public Color SelectionColor
        {
            get { return (Color)GetValue(SelectionColorProperty); }
            set { SetValue(SelectionColorProperty, value); }
        }

        public static readonly BindableProperty IsLeftSelectionProperty =
            BindableProperty.Create("IsLeftSelection", typeof(bool), typeof(MODashItemSelector), false, BindingMode.OneWay, null, OnIsLeftSelectionChanged);

        private static void OnIsLeftSelectionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as MODashItemSelector;
            view.IsLeftSelection = (bool)newValue;

            // The half takes SelectionColor as it stands at this moment; a later colour change
            // is applied by the SelectionColor callback.
            view.xLeftPart.BackgroundColor = view.IsLeftSelection ? view.SelectionColor : Color.Transparent;
        }

        public bool IsLeftSelection
        {
            get { return (bool)GetValue(IsLeftSelectionProperty); }
            set { SetValue(IsLeftSelectionProperty, value); }
        }

        public static readonly BindableProperty IsRightSelectionProperty =
            BindableProperty.Create("IsRightSelection", typeof(bool), typeof(MODashItemSelector), false, BindingMode.OneWay, null, OnIsRightSelectionChanged);

        private static void OnIsRightSelectionChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as MODashItemSelector;
            view.IsRightSelection = (bool)newValue;

            // The colour is read here when the flag changes and again by the SelectionColor
            // callback; with the default Transparent colour, selecting leaves the half invisible.
            view.xRightPart.BackgroundColor = view.IsRightSelection ? view.SelectionColor : Color.Transparent;
        }

        public bool IsRightSelection
        {
            get { return (bool)GetValue(IsRightSelectionProperty); }
            set { SetValue(IsRightSelectionProperty, value); }
        }

        /// <summary>
        /// A flag's callback runs only when its value actually changes. A half that is already
        /// selected keeps the colour it was last given, and the SelectionColor callback keeps that
        /// colour current.
        /// </summary>
        public void ShowSelection()
        {
            IsLeftSelection = true;
            IsRightSelection = true;
        }

        /// <summary>
        /// Both halves become Transparent whatever SelectionColor holds. The colour itself is kept,
        /// so the next selection uses it.
        /// </summary>
        public void ClearSelection()
        {
            IsLeftSelection = false;
            IsRightSelection = false;
        }
    }
}
