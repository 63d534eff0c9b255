/*
 * Hosts a dashboard editing panel with three mutually exclusive filter tabs, OK/trash/cancel
 * actions and a scrolling list of ItemSecondTileWithIcon tiles. The current filter is never stored
 * in a field; it is read back from which of the three selection markers is visible, so the click
 * handlers and GetCurrentFilter depend on exactly one marker being shown. The filter and button
 * handlers only toggle visuals and re-raise public events, leaving the filtering itself to
 * subscribers. Items reach the list through SetScrollListItems (full replace) or
 * AddItem/RemoveItem, which do their checks on a worker thread and then change the views on the
 * main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Utils;
using QuareLix.Tiles;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashEditor : ContentView
    {
        public TemplateScrollView TemplateScrollView { get { return scrollList; } }

        public event EventHandler<EventArgs> FilterItem1Clicked; 

        /// <summary>
        /// Does nothing, and raises no event, when filter 1 is already current; for example
        /// GetCurrentFilter returning 0 skips the whole block. The other two filter handlers follow
        /// the same pattern with indexes 1 and 2.
        /// </summary>
        private void OnFilterItem1Clicked(EventArgs e)
        {
            if (GetCurrentFilter() != 0)
            {
                DashEditFilter2Selection.IsVisible = false;
                DashEditFilter3Selection.IsVisible = false;
                DashEditFilter1Selection.IsVisible = true;

                FilterItem1Clicked?.Invoke(this, e);
            }
        }

        public event EventHandler<EventArgs> FilterItem2Clicked;

        private void OnFilterItem2Clicked(EventArgs e)
        {
            if (GetCurrentFilter() != 1)
            {
                DashEditFilter1Selection.IsVisible = false;
                DashEditFilter3Selection.IsVisible = false;
                DashEditFilter2Selection.IsVisible = true;

                FilterItem2Clicked?.Invoke(this, e);
            }
        }

        public event EventHandler<EventArgs> FilterItem3Clicked;

        private void OnFilterItem3Clicked(EventArgs e)
        {
            if (GetCurrentFilter() != 2)
            {
                DashEditFilter1Selection.IsVisible = false;
                DashEditFilter2Selection.IsVisible = false;
                DashEditFilter3Selection.IsVisible = true;

                FilterItem3Clicked?.Invoke(this, e);
            }
        }

        public event EventHandler<EventArgs> CancelItemClicked;

        private void OnCancelItemClicked(EventArgs e)
        {
            CancelItemClicked?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> OKItemClicked;

        private void OnOKItemClicked(EventArgs e)
        {
            OKItemClicked?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> TrashItemClicked;

        private void OnTrashItemClicked(EventArgs e)
        {
            TrashItemClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Guard flag read and written from the Task.Run body in AddItem to skip an add while
        /// another is being dispatched.
        /// </summary>
        private bool IsAction { get; set; }

        /// <summary>
        /// Replaced by a new instance on each SetScrollListItems call, so callers should not keep a
        /// reference to an earlier collection.
        /// </summary>
        public ObservableCollection<ItemSecondTileWithIcon> ItemList = new ObservableCollection<ItemSecondTileWithIcon>();

        #region Constructor

        public MODashEditor()
        {
            InitializeComponent();
            
            // Tapping xButtonOK goes through this command, and OnDashEditOkButtonClicked also
            // routes to OnOKItemClicked, so both paths raise the same OKItemClicked event.
            xButtonOK.TapCommand = new Command(() => 
            {
                OnOKItemClicked(EventArgs.Empty);
            });
        }

        #endregion

        #region Public

        private void OnDashEditOkButtonClicked(object sender, EventArgs e)
        {
            OnOKItemClicked(EventArgs.Empty);
        }

        private void OnDashEditTrashButtonClicked(object sender, EventArgs e)
        {
            OnTrashItemClicked(EventArgs.Empty);
        }

        private void OnDashEditFilter1Clicked(object sender, EventArgs e)
        {
            OnFilterItem1Clicked(EventArgs.Empty);
        }

        private void OnDashEditFilter2Clicked(object sender, EventArgs e)
        {
            OnFilterItem2Clicked(EventArgs.Empty);
        }

        private void OnDashEditFilter3Clicked(object sender, EventArgs e)
        {
            OnFilterItem3Clicked(EventArgs.Empty);
        }

        /// <summary>
        /// Unlike OnFilterItem1Clicked, this raises FilterItem1Clicked even when filter 1 is
        /// already selected, and it also hides the loading throbber.
        /// </summary>
        public void ResetCurrentFilter()
        {
            DashEditFilter2Selection.IsVisible = false;
            DashEditFilter3Selection.IsVisible = false;
            DashEditFilter1Selection.IsVisible = true;

            FilterItem1Clicked?.Invoke(this, EventArgs.Empty);
            SetLoading(false);
        }

        /// <summary>
        /// Maps the first visible selection marker to 0, 1 or 2, checked in that order; -1 means no
        /// marker is visible.
        /// </summary>
        public int GetCurrentFilter()
        {
            if (DashEditFilter1Selection.IsVisible)
                return 0;
            if (DashEditFilter2Selection.IsVisible)
                return 1;
            if (DashEditFilter3Selection.IsVisible)
                return 2;
            return -1;
        }

        /// <summary>
        /// A null or empty list still gets a fresh empty collection bound and rendered, but that
        /// collection has no CollectionChanged handler attached, and scrollFrame is forced visible.
        /// </summary>
        public void SetScrollListItems(List<ItemSecondTileWithIcon> list)
        {
            if (list == null || list.Count == 0)
            {
                ItemList = new ObservableCollection<ItemSecondTileWithIcon>();
                scrollList.ItemsSource = ItemList;
                scrollFrame.IsVisible = true;
                scrollList.Render();
                return;
            }

            ItemList = new ObservableCollection<ItemSecondTileWithIcon>(list);
            ItemList.CollectionChanged += this.Xlist_CollectionChanged;
            // Always false here because the empty case returned earlier.
            scrollFrame.IsVisible = ItemList.Count == 0;

            scrollList.ItemsSource = ItemList;
            scrollList.Render();
        }

        /// <summary>
        /// Shows scrollFrame whenever a change carries no new items, such as a remove or reset, and
        /// hides it when the change adds one or more items.
        /// </summary>
        private void Xlist_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                scrollFrame.IsVisible = e.NewItems.Count == 0;
            else
                scrollFrame.IsVisible = true;
        }

        /// <summary>
        /// Returns once the worker body has queued the UI update, not once the tile is actually
        /// added; duplicates (by ItemList.Contains) and items arriving while IsAction is set are
        /// dropped silently.
        /// </summary>
        public async Task AddItem(ItemSecondTileWithIcon item)
        {
            await Task.Run(() =>
            {
                if(item != null && scrollList.ItemsSource != null)
                {
                    if (ItemList.Contains(item))
                        return; // already there!

                    if (IsAction)
                        return;

                    IsAction = true;

                    // AddSourceItem and the child count must run on the main thread because they
                    // touch the view tree.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Task.FromResult(false);

                        scrollList.AddSourceItem(item);
                        scrollFrame.IsVisible = scrollList.MainContent.Children.Count == 0;
                    });
                }

                // Runs right after BeginInvokeOnMainThread queues the work, so the flag is cleared
                // before the queued add has necessarily executed.
                IsAction = false;
            });
        }

        public async Task RemoveItem(ItemSecondTileWithIcon item)
        {
            await Task.Run(() =>
            {
                if (item != null && scrollList.ItemsSource != null)
                {
                    StackLayout ContentLayout = scrollList.MainContent;
                    int index = ItemList.IndexOf(item);

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The tile view is found by its BindingContext being the same item
                        // reference, so the item must be the instance that was passed in when the
                        // tile was added.
                        View itemView = scrollList.MainContent.Children.FirstOrDefault(x => x.BindingContext == item);
                        scrollList.DeleteSourceItem(itemView);
                        ItemList.Remove(item);

                        // ContentLayout is the same MainContent captured before dispatch;
                        // scrollFrame appears once the last tile is gone.
                        scrollFrame.IsVisible = ContentLayout.Children.Count == 0;
                        scrollList.ForceLayout();
                    });
                }

                return;
            });
        }

        /// <summary>
        /// Hides the OK button while isEvent is true and shows it again when it is false.
        /// </summary>
        public void SetDragging(bool isEvent)
        {
            xButtonOK.IsVisible = !isEvent;
        }

        public void SetLoading(bool isLoading)
        {
            scrollListThrobber.IsVisible = isLoading;
            scrollListThrobberGrid.IsVisible = isLoading;
            scrollList.IsVisible = !isLoading;
        }

        public void OKButtonVisibility(bool lVisible)
        {
            xButtonOK.IsVisible = lVisible;
        }

        /// <summary>
        /// With animations on, the button starts at scale 0, then after 150 ms grows to 1.1 over
        /// 125 ms, holds for 100 ms and settles to 1.0 in 50 ms. That is about 425 ms before the
        /// returned task completes.
        /// </summary>
        public async Task ShowEditor()
        {
            if (MOSetting.Animation)
                xButtonOK.Scale = 0.0; 

            xButtonOK.IsVisible = true;
            IsVisible = true;

            if (MOSetting.Animation)
            {
                await Task.Delay(150);
                var anchX = xButtonOK.AnchorX;
                var anchY = xButtonOK.AnchorY;
                // Pivot is moved near the centre only for the animation and the previous anchors
                // are restored afterwards.
                xButtonOK.AnchorX = 0.48;
                xButtonOK.AnchorY = 0.48;
                await xButtonOK.MoScaleTo(1.1, 125, Easing.Linear);
                await Task.Delay(100);
                await xButtonOK.MoScaleTo(1.0, 50, Easing.Linear);
                xButtonOK.AnchorX = anchX;
                xButtonOK.AnchorY = anchY;
            }
        }

        /// <summary>
        /// Mirrors ShowEditor: the button pops to 1.1 and shrinks to 0, and the control is hidden
        /// only after the animation has finished.
        /// </summary>
        public async Task HideEditor()
        {
            if (MOSetting.Animation)
            {
                var anchX = xButtonOK.AnchorX;
                var anchY = xButtonOK.AnchorY;
                xButtonOK.AnchorX = 0.48;
                xButtonOK.AnchorY = 0.48;
                await xButtonOK.MoScaleTo(1.1, 50, Easing.Linear);
                await Task.Delay(100);
                await xButtonOK.MoScaleTo(0.0, 150, Easing.Linear);
                xButtonOK.AnchorX = anchX;
                xButtonOK.AnchorY = anchY;
            }

            xButtonOK.IsVisible = false;
            IsVisible = false;
        }

        #endregion
    }
}
