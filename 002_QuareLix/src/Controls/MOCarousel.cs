using System;
using System.Collections;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    /// <summary>
    /// Horizontal strip behind MOCarouselView: one page per item, each as wide as the carousel.
    /// While its timer runs it moves to the next page on its own, and a touch pauses that for a
    /// while.
    /// </summary>
    public class MOCarousel : ScrollView
    {
        private static readonly TimeSpan AutoChangePeriod = TimeSpan.FromSeconds(5);

        private readonly StackLayout _pages = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        private IList _itemsSource;
        private DataTemplate _itemTemplate;
        private bool _timerRunning;

        public event Action<int> SelectedIndexChange;

        public bool CanAutoChange { get; set; } = true;

        public DateTime LastActivity { get; set; }

        public int SelectedIndex { get; private set; }

        public object SelectedItem => _itemsSource != null && SelectedIndex < _itemsSource.Count ? _itemsSource[SelectedIndex] : null;

        public IList ItemsSource
        {
            get { return _itemsSource; }
            // Setting either property rebuilds every page and resets SelectedIndex to 0 without
            // raising SelectedIndexChange.
            set { _itemsSource = value; CreatePages(); }
        }

        public DataTemplate ItemTemplate
        {
            get { return _itemTemplate; }
            set { _itemTemplate = value; CreatePages(); }
        }

        public MOCarousel()
        {
            Orientation = ScrollOrientation.Horizontal;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            Content = _pages;
        }

        public void ScrollToIndex(int index)
        {
            if (_itemsSource == null || _itemsSource.Count == 0)
            {
                return;
            }
            // The index is clamped into range: with 3 items, 7 becomes 2 and -1 becomes 0.
            SelectedIndex = Math.Max(0, Math.Min(index, _itemsSource.Count - 1));
            // The offset is the index times the carousel width, e.g. page 2 at width 360 scrolls
            // to 720. The scroll is not awaited.
            ScrollToAsync(SelectedIndex * Width, 0, true);
            SelectedIndexChange?.Invoke(SelectedIndex);
        }

        public void ChangeTimer(bool canStart)
        {
            // Only a start while stopped creates a timer. Stopping just clears the flag, and the
            // next tick returns false, which ends the timer.
            if (canStart && !_timerRunning)
            {
                Device.StartTimer(AutoChangePeriod, OnTimer);
            }
            _timerRunning = canStart;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            foreach (var page in _pages.Children)
            {
                page.WidthRequest = width;
            }
        }

        private bool OnTimer()
        {
            if (!_timerRunning)
            {
                return false;
            }
            // After a touch, auto change resumes once LastActivity is more than 5 s old. That tick
            // only re-enables it, and the move happens one period later.
            if (!CanAutoChange && DateTime.Now - LastActivity > AutoChangePeriod)
            {
                CanAutoChange = true;
            }
            else if (CanAutoChange && _itemsSource != null && _itemsSource.Count > 1)
            {
                // Wraps from the last page back to the first: with 4 items, index 3 goes to 0.
                ScrollToIndex((SelectedIndex + 1) % _itemsSource.Count);
            }
            return true;
        }

        private void CreatePages()
        {
            _pages.Children.Clear();
            SelectedIndex = 0;
            if (_itemsSource == null || _itemTemplate == null)
            {
                return;
            }
            foreach (var item in _itemsSource)
            {
                var content = _itemTemplate.CreateContent();
                // The template must yield a View or a ViewCell; anything else leaves page null and
                // the next line throws.
                var page = content as Xamarin.Forms.View ?? (content as ViewCell)?.View;
                page.BindingContext = item;
                // Width is not positive before the first layout; OnSizeAllocated sets the page
                // widths then.
                if (Width > 0)
                {
                    page.WidthRequest = Width;
                }
                _pages.Children.Add(page);
            }
        }
    }
}
