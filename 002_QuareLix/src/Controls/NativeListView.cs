/*
 * Extends the Xamarin.Forms ListView with recycled cells, tap-to-command forwarding, automatic
 * deselection and three change events. Taps go to ItemTappedCommand after a CanExecute check.
 * Selections are cleared at once, so no row stays selected. ScrollChanged is raised only through
 * ScrollOffsetChange and ScrollAtBottomChanged only from the IsScrollAtBottom setter.
 * LoadingMoreChanged comes from a bindable-property callback, so it follows every change of
 * IsLoadingMore.
 */
using System;
using System.Windows.Input;
using QuareLix.Controls.Events;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class NativeListView : ListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(NativeListView), null);

        /// <summary>
        /// Two-way, so a value set by the control can flow back to a bound view-model property.
        /// </summary>
        public static readonly BindableProperty IsScrollAtBottomProperty =
            BindableProperty.Create("IsScrollAtBottom", typeof(bool), typeof(NativeListView), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsLoadingMoreProperty =
            BindableProperty.Create("IsLoadingMore", typeof(bool), typeof(NativeListView), false, BindingMode.TwoWay, propertyChanged: OnIsLoadingMoreChanged);

        public event EventHandler<GenericValueChangedEventsArgs<bool>> ScrollAtBottomChanged;
        public event EventHandler<GenericValueChangedEventsArgs<bool>> LoadingMoreChanged;
        public event EventHandler<GenericValueChangedEventsArgs<double>> ScrollChanged;

        public ICommand ItemTappedCommand
        {
            get { return (ICommand) GetValue(ItemTappedCommandProperty); }
            set { SetValue(ItemTappedCommandProperty, value); }
        }

        /// <summary>
        /// RecycleElement makes the list reuse cell instances as rows scroll, rebinding them to
        /// other items rather than creating one cell per item.
        /// </summary>
        public NativeListView()
            : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemSelected += NativeListView_ItemSelected;
            ItemTapped += NativeListView_ItemTapped;
        }

        private void NativeListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises ItemSelected again with a null item; this guard
            // ends that second call.
            if (e.SelectedItem == null) //if empty, cancel
                return;

            (sender as NativeListView).SelectedItem = null; //de-select the row
        }

        public void ScrollOffsetChange(double offset)
        {
            ScrollChanged?.Invoke(this, new GenericValueChangedEventsArgs<double>(offset));
        }

        public bool IsScrollAtBottom
        {
            get => (bool) GetValue(IsScrollAtBottomProperty);
            set
            {
                // The event is raised in this setter, not in a property-changed callback, so it
                // fires only when this setter is used and the value actually flips.
                if (IsScrollAtBottom != value)
                {
                    SetValue(IsScrollAtBottomProperty, value);
                    ScrollAtBottomChanged?.Invoke(this, new GenericValueChangedEventsArgs<bool>(value));
                }
            }
        }

        public bool IsLoadingMore
        {
            get => (bool) GetValue(IsLoadingMoreProperty);
            set
            {
                if (IsLoadingMore != value)
                {
                    SetValue(IsLoadingMoreProperty, value);
                }
            }
        }


        private void NativeListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // With no command, the null-conditional yields null, which is not true, so the tap is
            // ignored.
            if (ItemTappedCommand?.CanExecute(e.Item) == true)
            {
                ItemTappedCommand?.Execute(e.Item);
            }
        }

        private static void OnIsLoadingMoreChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (NativeListView) bindable;
            view.LoadingMoreChanged?.Invoke(view, new GenericValueChangedEventsArgs<bool>((bool) newValue));
        }
    }
}
