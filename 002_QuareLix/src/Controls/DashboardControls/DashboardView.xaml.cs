/*
 * Shows a collection of SquareEntry items as square tiles in WrapLayout, with an edit mode in
 * which tiles can be dragged to new positions or moved out to a separate editor view. Changes to
 * ItemsSource are copied into the private _dashboardItems list, and that list's own change handler
 * creates and removes the tile views, so tiles follow _dashboardItems rather than ItemsSource
 * directly. Items flagged IsInEditor go to EditorView instead of the grid. A long press enters
 * edit mode and arms dragging; pan events then move the tile, snap a drop preview to a cell and,
 * on completion, move the child, raise OnReordering and rewrite every ItemPosition. The drag flags
 * and start coordinates are shared across the separate pan events, and EditorView and ScrollView
 * must be set for the editor and the auto-scrolling to work.
 */
using FFImageLoading.Work;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using QuareLix.Utils;
using System.Collections.Specialized;
using QuareLix.Utils.Interfaces;

namespace QuareLix.Controls.DashboardControls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardView : ContentView
    {
        /// <summary>
        /// ClassId given to each delete button, so SetEditMode can find and remove it when edit
        /// mode ends.
        /// </summary>
        private const string DELETE_BUTTON_ID = "delete";

        /// <summary>
        /// Set by a long press and cleared when the long press ends or the mode changes; both the
        /// Started and Running pan phases require it.
        /// </summary>
        private bool _canDrag = false;
        /// <summary>
        /// True from pan Started to Completed. OnReordering is raised before this is cleared, so a
        /// Move arriving synchronously from it skips MoveChild and the tile is not moved a second
        /// time.
        /// </summary>
        private bool _isDragStarted = false;

        private ScrollView _parentScrollView = null;

        /// <summary>
        /// Left and top of the dragged tile when the pan started; the pan totals are added to
        /// these, and auto-scrolling shifts the Y value by 10 each step.
        /// </summary>
        private double _startX = 0;
        private double _startY = 0;

        /// <summary>
        /// Centre of the dragged tile at pan start, used to work out which cell the tile's centre
        /// is over.
        /// </summary>
        private double _startCenterX = 0;
        private double _startCenterY = 0;

        /// <summary>
        /// Index of the dragged tile in WrapLayout before it is raised; reported as the old index
        /// in OnReordering.
        /// </summary>
        private int _startIndex = 0;

        /// <summary>
        /// Current centre of the dragged tile in layout coordinates, rebuilt on each Running and
        /// Completed event.
        /// </summary>
        private Point _movePoint = new Point();

        /// <summary>
        /// Items currently shown as tiles, excluding those in the editor; its CollectionChanged
        /// handler keeps WrapLayout's children in step with it.
        /// </summary>
        private ObservableCollection<SquareEntry> _dashboardItems = new ObservableCollection<SquareEntry>();

        /// <summary>
        /// Signature of OnReordering: the tile's index at drag start and the index it was dropped
        /// at.
        /// </summary>
        public delegate void ReorderingDelegate(int oldIndex, int newIndex);

        #region Properties

        /// <summary>
        /// Gap between tiles in the size and drop-cell calculations; SquareSize takes it in during
        /// the constructor.
        /// </summary>
        public int ColumnSpace { get; set; } = 8;
        /// <summary>
        /// Two columns, or three on tablets as set in the constructor; also turns a row and column
        /// into a flat index on drop.
        /// </summary>
        public int ColumnCount { get; private set; } = 2;

        /// <summary>
        /// May hold a DataTemplateSelector, in which case GetViewFor picks a template per item.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            propertyName: "ItemTemplate",
            returnType: typeof(DataTemplate),
            declaringType: typeof(DashboardView),
            defaultValue: default(DataTemplate));

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        // ItemsSource
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            propertyName: "ItemsSource",
            returnType: typeof(ObservableCollection<SquareEntry>),
            declaringType: typeof(DashboardView),
            defaultValue: default(ObservableCollection<SquareEntry>),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: ItemsChanged);

        /// <summary>
        /// Setting this rebuilds the grid from the collection and watches it for later changes.
        /// </summary>
        public ObservableCollection<SquareEntry> ItemsSource
        {
            get { return (ObservableCollection<SquareEntry>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Moves the CollectionChanged subscription from the old collection to the new one before
        /// rebuilding. Setting null only unsubscribes; tiles already built stay.
        /// </summary>
        static void ItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var reorderView = bindable as DashboardView;
            if (reorderView == null) return;

            var oldCollection = oldValue as ObservableCollection<SquareEntry>;
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= reorderView.Items_CollectionChanged;
            }

            var newCollection = newValue as ObservableCollection<SquareEntry>;
            if (newCollection != null)
            {
                newCollection.CollectionChanged += reorderView.Items_CollectionChanged;
                // Builds the grid views from the new collection and refills _dashboardItems to
                // match it.
                reorderView.ProcessItems(newCollection);
            }
        }

        /// <summary>
        /// Copies ItemsSource changes into _dashboardItems, or into the editor for items flagged
        /// IsInEditor. Replace and any other action not listed throws.
        /// </summary>
        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    var removeItems = e.OldItems;

                    if (removeItems != null)
                    {
                        foreach (var item in removeItems.OfType<SquareEntry>())
                        {
                            // Items that were in the editor are not in this list, so removing them
                            // here changes nothing.
                            _dashboardItems.Remove(item);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Add:
                    var addedItems = e.NewItems;

                    if (addedItems != null)
                    {
                        foreach (var item in addedItems.OfType<SquareEntry>())
                        {
                            if (!item.IsInEditor)
                            {
                                _dashboardItems.Add(item);
                            }
                            else
                            {
                                // Routes through the same path as the delete button, which also
                                // raises ItemsUpdated.
                                Editor_MoveItemToEditor(item);
                            }
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Move:
                    _dashboardItems.Move(e.OldStartingIndex, e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset empties both the dashboard and the editor; the Reset case in the other
                    // handler then clears the tiles.
                    _dashboardItems.Clear();
                    EditorView.Clear();
                    break;
                default:
                    throw new Exception("This action is not supported");
            }
        }


        /// <summary>
        /// Two-way, so entering or leaving edit mode through a long press or the editor is pushed
        /// back to the binding source.
        /// </summary>
        public static readonly BindableProperty IsInEditModeProperty = BindableProperty.Create(
            propertyName: "IsInEditMode",
            returnType: typeof(bool),
            declaringType: typeof(DashboardView),
            defaultValue: default(bool),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: IsInEditMode_Changed);

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        private static void IsInEditMode_Changed(BindableObject bindable, object oldValue, object newValue)
        {
            // Every change, from a binding or from SetEditMode, applies the mode through
            // SetEditMode.
            DashboardView dashboardView = (DashboardView)bindable;

            dashboardView.SetEditMode((bool)newValue);
        }

        public static readonly BindableProperty OfferImageSourceProperty = BindableProperty.Create(
            propertyName: "OfferImageSource",
            returnType: typeof(ImageSource),
            declaringType: typeof(DashboardView),
            defaultValue: default(ImageSource));

        public ImageSource OfferImageSource
        {
            get { return (ImageSource)GetValue(OfferImageSourceProperty); }
            set { SetValue(OfferImageSourceProperty, value); }
        }

        /// <summary>
        /// The panel that holds items taken off the dashboard; changing it moves the event
        /// subscriptions to the new panel.
        /// </summary>
        public static readonly BindableProperty EditorViewProperty = BindableProperty.Create(
            propertyName: "EditorView",
            returnType: typeof(DashboardEditorView),
            declaringType: typeof(DashboardView),
            defaultValue: default(DashboardEditorView),
            propertyChanged: EditorView_Changed);

        public DashboardEditorView EditorView
        {
            get { return (DashboardEditorView)GetValue(EditorViewProperty); }
            set { SetValue(EditorViewProperty, value); }
        }

        /// <summary>
        /// Unhooks the old editor first so a replaced panel no longer moves items or ends editing
        /// here.
        /// </summary>
        private static void EditorView_Changed(BindableObject bindable, object oldValue, object newValue)
        {
            var editView = (DashboardView)bindable;

            var oldEditView = oldValue as DashboardEditorView;
            if (oldEditView != null)
            {
                oldEditView.OnMoveItemToDashboard -= editView.Editor_MoveItemToDashboard;
                oldEditView.OnFinishEditing -= editView.Editor_FinishEditing;
            }

            var newEditView = newValue as DashboardEditorView;
            if (newEditView != null)
            {
                newEditView.OnMoveItemToDashboard += editView.Editor_MoveItemToDashboard;
                newEditView.OnFinishEditing += editView.Editor_FinishEditing;
            }
        }


        /// <summary>
        /// The scroll view around this control; cached for auto-scrolling during a drag and for
        /// locking scrolling while dragging.
        /// </summary>
        public static readonly BindableProperty ScrollViewProperty = BindableProperty.Create(
            propertyName: "ScrollView",
            returnType: typeof(ScrollView),
            declaringType: typeof(DashboardView),
            defaultValue: default(ScrollView),
            propertyChanged: ScrollView_Changed);

        public ScrollView ScrollView
        {
            get { return (ScrollView)GetValue(ScrollViewProperty); }
            set { SetValue(ScrollViewProperty, value); }
        }

        private static void ScrollView_Changed(BindableObject bindable, object oldValue, object newValue)
        {
            DashboardView dbView = (DashboardView)bindable;
            // A value that is not a ScrollView leaves the cache null, which turns off
            // auto-scrolling and scroll locking.
            dbView._parentScrollView = newValue as ScrollView;
        }

        /// <summary>
        /// Defaults to false, in which case long presses neither enter edit mode nor arm dragging.
        /// </summary>
        public static readonly BindableProperty CanEditProperty = BindableProperty.Create(
            propertyName: "CanEdit",
            returnType: typeof(bool),
            declaringType: typeof(DashboardView),
            defaultValue: default(bool));

        public bool CanEdit
        {
            get { return (bool)GetValue(CanEditProperty); }
            set { SetValue(CanEditProperty, value); }
        }


        /// <summary>
        /// Side length of each tile, also passed to an item when it is tapped.
        /// </summary>
        public double SquareSize { get; private set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised once per drop that changes position, after the tile has already been moved.
        /// </summary>
        public event ReorderingDelegate OnReordering;
        /// <summary>
        /// Raised with a null sender whenever an item moves between the dashboard and the editor.
        /// </summary>
        public event EventHandler ItemsUpdated;

        #endregion

        #region Constructors

        /// <summary>
        /// Requires Application.Current.MainPage to be set, since the tile size is taken from its
        /// width.
        /// </summary>
        public DashboardView()
        {
            InitializeComponent();

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                ColumnCount = 3;
            }

            // The width is shared by the tiles and ColumnCount + 1 gaps. For example, a width of
            // 360 with 2 columns and spacing 8 gives (360 − 24) / 2 = 168.
            SquareSize = (Application.Current.MainPage.Width - ((ColumnCount + 1) * ColumnSpace)) / ColumnCount;

            _dashboardItems.CollectionChanged += DashboardItems_CollectionChanged;
        }

        /// <summary>
        /// Turns changes to _dashboardItems into tile views. Added items are inserted at their
        /// ItemPosition, and removed items are found by the tile whose BindingContext is the item.
        /// </summary>
        private void DashboardItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    var removeItems = e.OldItems;

                    if (removeItems != null)
                    {
                        foreach (var item in removeItems.OfType<SquareEntry>())
                        {
                            var viewItem = this.WrapLayout.Children.FirstOrDefault(c => c.BindingContext == item);

                            if (viewItem != null)
                            {
                                RemoveView(viewItem);
                            }
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Add:
                    var addedItems = e.NewItems;

                    if (addedItems != null)
                    {
                        foreach (var item in addedItems.OfType<SquareEntry>())
                        {
                            // AddItem clamps the position to the child count, and a negative
                            // position appends the tile.
                            AddItem(item, item.ItemPosition);
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Move:
                    // During a drag the tile has already been moved by the drop code.
                    if (!_isDragStarted)
                    {
                        this.WrapLayout.MoveChild(e.OldStartingIndex, e.NewStartingIndex);
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    this.WrapLayout.Children.Clear();

                    break;
                default:
                    throw new Exception("This action is not supported");
            }
        }

        /// <summary>
        /// Rebuilds every tile from a fresh collection.
        /// </summary>
        private void ProcessItems(ObservableCollection<SquareEntry> items)
        {
            this.WrapLayout.Children.Clear();

            // Detached during the refill so these adds create no views; the loop below creates
            // them, and without this each tile would appear twice.
            _dashboardItems.CollectionChanged -= DashboardItems_CollectionChanged;
            _dashboardItems.Clear();
            foreach (var item in items.Where(i => !i.IsInEditor))
            {
                _dashboardItems.Add(item);
            }
            _dashboardItems.CollectionChanged += DashboardItems_CollectionChanged;

            // Runs over all items, including IsInEditor ones, which AddItem sends to EditorView.
            foreach (var item in items)
            {
                AddItem(item);
            }
        }

        #endregion

        #region Dashboard Element Functions

        /// <summary>
        /// Builds the tile for one item, wires its gestures and inserts it. With the default index
        /// of -1 the tile is appended; a larger index is clamped, so index 7 with 4 children
        /// inserts at 4. An IsInEditor item goes to EditorView, which must be set.
        /// </summary>
        private void AddItem(SquareEntry item, int index = -1)
        {
            if(item.IsInEditor == true)
            {
                this.EditorView.AddItem(item);
                return;
            }

            // The template must yield a View; the size requests below are set on it directly.
            View view = GetViewFor(item);

            view.WidthRequest = SquareSize;
            view.HeightRequest = SquareSize;

            // A tap runs the item's action with the tile size, but does nothing while in edit
            // mode.
            QuareLix.Controls.Effects.Gesture.SetTapCommand(view, new Command(async () =>
            {
                if (this.IsInEditMode == true)
                {
                    return;
                }

                await item.Execute(SquareSize);

            }));

            QuareLix.Controls.Effects.Gesture.SetLongPressCommand(view, new Command(() =>
            {
                OnLongPress(view);
            }));

            QuareLix.Controls.Effects.Gesture.SetPanCommand(view, new Command<PanUpdatedEventArgs>((args) =>
            {
                OnDrag(view, args);
            }));

            QuareLix.Controls.Effects.Gesture.SetLongPressFinishedCommand(view, new Command(() =>
            {
                OnLongPressFinished(view);
            }));

            // Set after the gestures are wired; the removal handler, the delete button and the
            // drop code all find the item through this binding.
            view.BindingContext = item;

            // Tiles added while already in edit mode get their delete button at once, matching
            // those SetEditMode decorated.
            if (this.IsInEditMode == true)
            {
                var viewGrid = view as Grid;

                if (viewGrid != null)
                {
                    AddDeleteButton(viewGrid);
                }
            }

            if (index >= 0)
            {
                this.WrapLayout.Children.Insert(Math.Min(index, this.WrapLayout.Children.Count), view);
            }
            else
            {
                this.WrapLayout.Children.Add(view);
            }
        }

        /// <summary>
        /// Returns null if there is no template or its content is not a View.
        /// </summary>
        private View GetViewFor(object item)
        {
            DataTemplate itemTemplate = this.ItemTemplate;
            DataTemplateSelector itemDataTemplateSelector = this.ItemTemplate as DataTemplateSelector;
            if (itemDataTemplateSelector != null)
            {
                itemTemplate = itemDataTemplateSelector.SelectTemplate(item, this);
            }

            var content = itemTemplate?.CreateContent();
            return content as View;
        }

        #endregion

        #region Dashboard Functions

        private void SetEditMode(bool isEditMode)
        {
            // Keeps the property in sync when the change comes from a long press or the editor.
            // Setting a new value raises propertyChanged, which calls back into this method to
            // apply the mode, so the work is done only once.
            if (IsInEditMode != isEditMode)
            {
                IsInEditMode = isEditMode;
                return;
            }
            // Every mode change disarms dragging, so a new long press is needed before a drag.
            _canDrag = false;

            foreach (var view in this.WrapLayout.Children)
            {
                var grid = view as Grid;

                if (grid != null)
                {
                    if (isEditMode == true)
                    {
                        AddDeleteButton(grid);
                    }
                    else
                    {
                        // Only the button tagged with DELETE_BUTTON_ID is removed; the tile's
                        // other children stay.
                        View deleteButton = (from c in grid.Children where c.ClassId == DELETE_BUTTON_ID select c).FirstOrDefault();

                        if (deleteButton != null)
                        {
                            grid.Children.Remove(deleteButton);
                        }
                    }
                }
            }

            this.WrapLayout.Padding = new Thickness(0, this.IsInEditMode ? 10 : 0, 0, 0);

            // The editor slides in when entering edit mode and out when leaving it.
            if (isEditMode)
            {
                ShowEditor();
            }
            else
            {
                HideEditor();
            }
        }

        /// <summary>
        /// Places the editor one HeightRequest below its resting place, makes it visible, then
        /// slides it up to 0 over 125 ms, vibrating for 100 first if the setting allows.
        /// </summary>
        private void ShowEditor()
        {
            if (this.EditorView != null)
            {
                if (MOSetting.Vibration == true)
                {
                    DependencyService.Get<IVibrate>()?.Vibration(100);
                }

                this.EditorView.TranslationY = this.EditorView.HeightRequest;
                this.EditorView.IsVisible = true;

                this.EditorView.MoTranslateTo(0, 0, 125, Easing.SinIn);
            }
        }

        /// <summary>
        /// async void, so callers do not wait; the editor is hidden only after its 125 ms slide
        /// down finishes.
        /// </summary>
        private async void HideEditor()
        {
            if (this.EditorView != null)
            {
                await this.EditorView.MoTranslateTo(0, this.EditorView.HeightRequest, 125, Easing.SinIn);
                this.EditorView.IsVisible = false;
            }
        }

        /// <summary>
        /// Slides the editor down by its height less 40, so 40 units of it stay in view during a
        /// drag.
        /// </summary>
        private void CollapseEditor()
        {
            if (this.EditorView != null)
            {
                this.EditorView.MoTranslateTo(0, this.EditorView.HeightRequest - 40, 125, Easing.SinIn);

                this.EditorView.SetCollapsed(true);
            }
        }

        /// <summary>
        /// Returns the editor to its shown position after a drag.
        /// </summary>
        private void ExpandEditor()
        {
            if (this.EditorView != null)
            {
                this.EditorView.MoTranslateTo(0, 0, 125, Easing.SinIn);

                this.EditorView.SetCollapsed(false);
            }
        }

        #endregion

        #region Gesture Functions

        /// <summary>
        /// Adds a 32×32 remove icon in the grid's top-right corner, pulled 5 units outward by the
        /// negative margin, and grows it from scale 0 to 1. A tap sends the tile's item to the
        /// editor unless it is already there.
        /// </summary>
        private void AddDeleteButton(Grid toView)
        {
            ContentView deleteButtonView = new ContentView();
            deleteButtonView.ClassId = DELETE_BUTTON_ID;

            deleteButtonView.Margin = new Thickness(0, -5, -5, 0);
            deleteButtonView.HorizontalOptions = LayoutOptions.End;
            deleteButtonView.VerticalOptions = LayoutOptions.Start;

            deleteButtonView.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // The button's parent is the tile grid, whose BindingContext holds the
                    // SquareEntry.
                    View viewForButton = deleteButtonView.Parent as View;

                    if (viewForButton != null)
                    {
                        var squareItem = viewForButton.BindingContext as SquareEntry;

                        if (squareItem != null && squareItem.IsInEditor == false)
                        {
                            Editor_MoveItemToEditor(squareItem);
                        }
                    }
                })
            });

            deleteButtonView.Scale = 0;

            var button = new ThemedImage()
            {
                HeightRequest = 32,
                WidthRequest = 32,
                IsThemed = false,
                ThemedSource = "dash_edit_remove_dark"
            };

            deleteButtonView.Content = button;

            toView.Children.Add(deleteButtonView);
            deleteButtonView.MoScaleTo(1, 125, Easing.SinOut);
        }

        /// <summary>
        /// async void: the caller carries on at once, and the tile is taken out of WrapLayout only
        /// after the optional 200 ms shrink.
        /// </summary>
        private async void RemoveView(View view)
        {
            if (MOSetting.Animation == true)
            {
                await view.MoScaleTo(0, 200, Easing.SpringIn);
            }

            this.WrapLayout.Children.Remove(view);
        }

        /// <summary>
        /// Removing the item from _dashboardItems removes its tile through the change handler;
        /// ItemsSource itself is left unchanged.
        /// </summary>
        private void Editor_MoveItemToEditor(SquareEntry item)
        {
            _dashboardItems.Remove(item);

            this.EditorView.AddItem(item);

            ItemsUpdated?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Adding the item to _dashboardItems inserts a tile at its ItemPosition; the scroll then
        /// moves to the last tile.
        /// </summary>
        private void Editor_MoveItemToDashboard(SquareEntry item)
        {
            _dashboardItems.Add(item);
            _parentScrollView?.ScrollToAsync(this.WrapLayout.Children.Last(), ScrollToPosition.End, true);

            ItemsUpdated?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Raised by the editor; leaves edit mode, which also slides the editor out.
        /// </summary>
        private void Editor_FinishEditing(object sender, EventArgs e)
        {
            if (this.IsInEditMode == true)
            {
                SetEditMode(false);
            }
        }

        /// <summary>
        /// Enters edit mode if needed, enlarges the pressed tile to 1.02 and shrinks the others to
        /// 0.98, fading their first child to 0.7, then arms dragging.
        /// </summary>
        private void OnLongPress(View view)
        {
            if (this.CanEdit == false) return;

            if (this.IsInEditMode == false)
            {
                SetEditMode(true);
            }

            view.ScaleTo(1.02, 125, Easing.SinOut);

            foreach (var viewItem in this.WrapLayout.Children)
            {
                if (viewItem != view)
                {
                    viewItem.ScaleTo(0.98, 125, Easing.SinOut);

                    Grid viewItemGrid = viewItem as Grid;

                    if (viewItemGrid != null)
                    {
                        var viewGridChild = viewItemGrid.Children.FirstOrDefault();

                        if (viewGridChild != null)
                        {
                            viewGridChild.MoFadeTo(0.7, 125);
                        }
                    }
                }
            }

            _canDrag = true;
        }

        /// <summary>
        /// Undoes the long-press styling and brings the editor back up. Once this runs, Running
        /// updates stop because _canDrag is false, but Completed still drops the tile because it
        /// checks only _isDragStarted.
        /// </summary>
        private void OnLongPressFinished(View view)
        {
            if (this.CanEdit == false) return;

            view.Scale = 1;

            foreach (var viewItem in this.WrapLayout.Children)
            {
                if (viewItem != view)
                {
                    viewItem.ScaleTo(1, 125, Easing.SinOut);

                    Grid viewItemGrid = viewItem as Grid;

                    if (viewItemGrid != null)
                    {
                        var viewGridChild = viewItemGrid.Children.FirstOrDefault();

                        if (viewGridChild != null)
                        {
                            viewGridChild.MoFadeTo(1, 125);
                        }
                    }
                }
            }

            _canDrag = false;

            ExpandEditor();
        }

        /// <summary>
        /// Handles the three pan phases. Started records where the tile was, Running moves it with
        /// the finger, auto-scrolls and shows a snapped drop preview, and Completed turns the
        /// finger's final centre into a target index.
        /// </summary>
        private void OnDrag(View view, PanUpdatedEventArgs args)
        {
            double x, y;
            int startRow, startColumn, moveIndex, movingViewIndex;

            switch (args.StatusType)
            {
                case GestureStatus.Started:
                    // A drag starts only in edit mode after a long press has armed it.
                    if (!this.IsInEditMode || !_canDrag) break;

                    _isDragStarted = true;

                    CollapseEditor();
                    this.WrapLayout.StartDrag(view);

                    SetScrollViewCanScroll(false);

                    // Read before RaiseChild, which can change the tile's place in Children; the
                    // drop re-reads the current index.
                    _startIndex = this.WrapLayout.Children.IndexOf(view);

                    this.WrapLayout.RaiseChild(view);

                    _startX = view.Bounds.Left;
                    _startY = view.Bounds.Top;
                    _startCenterX = view.Bounds.Center.X;
                    _startCenterY = view.Bounds.Center.Y;

                    view.ScaleTo(1.05, 125, Easing.SinOut);
                    break;

                case GestureStatus.Running:
                    if (!_isDragStarted || !_canDrag) break;

                    // The tile follows the finger from where it began.
                    x = _startX + args.TotalX;
                    y = _startY + args.TotalY;

                    view.Layout(new Rectangle(x, y, view.Bounds.Width, view.Bounds.Height));

                    if (_parentScrollView != null)
                    {
                        // Tile top relative to the visible area, with ScrollY taken off.
                        double visibleYPosition = (y - _parentScrollView.ScrollY);

                        // Auto-scroll starts when the tile is within 10 units of the top or bottom
                        // edge of the scroll view.
                        bool scroll_up = visibleYPosition <= 10;
                        bool scroll_down = visibleYPosition + view.Bounds.Height >= _parentScrollView.Bounds.Bottom - 10;

                        // Scrolls up 10 per Running event while ScrollY is above 10. The start
                        // values move up by the same 10 so the tile stays under the finger. For
                        // example, ScrollY 50 and tile top 55 gives a visible position of 5, so
                        // ScrollY becomes 40 and _startY drops by 10.
                        if (scroll_up && _parentScrollView.ScrollY > 10)
                        {
                            view.Layout(new Rectangle(x, y - 10, view.Bounds.Width, view.Bounds.Height));
                            _parentScrollView.ScrollToAsync(0, _parentScrollView.ScrollY - 10, false);
                            _startY -= 10;
                            _startCenterY -= 10;
                        }
                        if (scroll_down)
                        {
                            // Scrolling down stops once ScrollY is within 10 of the end of the
                            // content.
                            if (_parentScrollView.ScrollY < _parentScrollView.ContentSize.Height - _parentScrollView.Bounds.Height - 10)
                            {
                                view.Layout(new Rectangle(x, y + 10, view.Bounds.Width, view.Bounds.Height));
                                _parentScrollView.ScrollToAsync(0, _parentScrollView.ScrollY + 10, false);
                                _startY += 10;
                                _startCenterY += 10;
                            }
                        }
                    }

                    // Centre of the tile under the finger, the same point the drop uses to choose
                    // the cell.
                    _movePoint = new Point(_startCenterX + args.TotalX, _startCenterY + args.TotalY);

                    // Snaps the drop preview to a grid cell. The cell index and the position both
                    // use the tile plus its gap, as the drop does. For example, with size 168 and
                    // spacing 8, a centre X of 250 gives cell 1 and a preview X of 176.
                    x = Math.Floor(_movePoint.X / (this.SquareSize + ColumnSpace)) * (this.SquareSize + ColumnSpace);
                    y = Math.Floor(_movePoint.Y / (this.SquareSize + ColumnSpace)) * (this.SquareSize + ColumnSpace);

                    this.WrapLayout.DragMove(new Rectangle(x, y, this.SquareSize, this.SquareSize));

                    break;

                case GestureStatus.Completed:
                    // Ignores pans that never started a drag.
                    if (!_isDragStarted) break;

                    SetScrollViewCanScroll(true);
                    this.WrapLayout.EndDrag();

                    _movePoint = new Point(_startCenterX + args.TotalX, _startCenterY + args.TotalY);

                    // The centre is split into a cell with the tile size plus its gap, clamped at
                    // 0 for drops above or left of the grid. For example, with size 168, spacing 8
                    // and centre (250, 400), the column is 1 and the row is 2, giving index 1 +
                    // 2×2 = 5, which is then capped at the last child.
                    startColumn = Math.Max(0, (int)(Math.Floor(_movePoint.X / (this.SquareSize + ColumnSpace))));
                    startRow = Math.Max(0, (int)Math.Floor(_movePoint.Y / (this.SquareSize + ColumnSpace)));
                    moveIndex = Math.Min(startColumn + startRow * ColumnCount, this.WrapLayout.Children.Count - 1);

                    movingViewIndex = this.WrapLayout.Children.IndexOf(view);

                    // Dropped on its own cell with nothing moved, so the layout only puts the tile
                    // back.
                    if (moveIndex == movingViewIndex && moveIndex == _startIndex)
                    {
                        this.WrapLayout.RefreshLayout();
                    }
                    else
                    {
                        // Moves from the tile's current index, while OnReordering reports its
                        // index at drag start.
                        this.WrapLayout.MoveChild(movingViewIndex, moveIndex);
                        OnReordering?.Invoke(_startIndex, moveIndex);

                        // Update from the item position
                        for (int i = 0; i < this.WrapLayout.Children.Count; i++)
                        {
                            // Every tile's item gets its current grid index, which later decides
                            // where re-added items are inserted.
                            var item = this.WrapLayout.Children[i].BindingContext as SquareEntry;

                            if (item != null)
                            {
                                item.ItemPosition = i;
                            }
                        }
                    }

                    view.Scale = 1;

                    // Cleared last, after OnReordering, so Move notifications raised during the
                    // drop are skipped.
                    _isDragStarted = false;

                    break;
            }
        }

        /// <summary>
        /// Returns the first tile other than skipView whose bounds overlap the rectangle, or null
        /// if none do.
        /// </summary>
        private View GetViewFromRect(Rectangle rect, View skipView)
        {
            for (var i = 0; i < this.WrapLayout.Children.Count; i++)
            {
                View currentView = this.WrapLayout.Children[i];

                if (currentView == skipView) continue;

                if (currentView.Bounds.IntersectsWith(rect))
                {
                    return currentView;
                }
            }

            return null;
        }

        /// <summary>
        /// Locks or unlocks scrolling of the parent ScrollView during a drag. Android makes it
        /// input-transparent, iOS disables it, and other platforms are left as they are.
        /// </summary>
        private void SetScrollViewCanScroll(bool canScroll)
        {
            if (_parentScrollView == null) return;

            if (Device.RuntimePlatform == Device.Android)
            {
                _parentScrollView.InputTransparent = !canScroll;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // we need to cache current scroll position on ios
                double y = _parentScrollView.ScrollY;

                _parentScrollView.IsEnabled = canScroll;

                // Scrolls back to the saved offset without animation after the enabled state
                // changes.
                _parentScrollView.ScrollToAsync(0, y, false);
            }
        }

        #endregion
    }
}
