/*
 * Keeps a panel of tiles (SquareEntry) that mirrors a private observable collection, with one
 * tappable grid cell for each entry in ItemsLayout. AddItem and Clear change only the collection,
 * and its CollectionChanged handler then builds, removes or clears the cells, scaling them in or
 * out when MOSetting.Animation is on. Tapping a cell takes the entry out of the collection and
 * hands it to OnMoveItemToDashboard. Tapping a tab label sets _selectedTabIndex, which decides
 * which cells are visible, both when a cell is created and when ApplyFilter runs. ListEmptyLabel
 * is refreshed after every change so it shows whenever no cell is visible.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Enums;
using QuareLix.Utils;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DashboardEditorView : ContentView
	{
		/// <summary>
		/// Raised after a tapped entry has had IsInEditor cleared and has been removed from the
		/// editor's collection.
		/// </summary>
		public delegate void MoveItemToDashboardDelegate(SquareEntry item);
		public event MoveItemToDashboardDelegate OnMoveItemToDashboard;
		public event EventHandler OnFinishEditing;

		/// <summary>
		/// No property-changed callback is registered, so a new template affects only cells created
		/// after the change.
		/// </summary>
		public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(
                nameof(ItemTemplate),
                typeof(DataTemplate),
                typeof(DashboardEditorView),
                null,
                BindingMode.OneWay);

        public DataTemplate ItemTemplate 
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Used as each cell's width and tile height, and in the width estimate made before a cell
        /// is inserted.
        /// </summary>
        private const double SQUARE_SIZE = 104;
        /// <summary>
        /// The position of the selected label in TabsPanel: 0 shows every type except
        /// RechargeTemplate, 1 shows only RechargeTemplate, and any other value hides all cells.
        /// </summary>
        private int _selectedTabIndex;
		private bool _isCollapsed;

		private System.Collections.ObjectModel.ObservableCollection<SquareEntry> _items =
			new System.Collections.ObjectModel.ObservableCollection<SquareEntry>();

		public DashboardEditorView()
		{
			InitializeComponent();

			// Subscribed in the constructor so that every later add, remove or clear of the
			// collection reaches the cell views.
			_items.CollectionChanged += Items_CollectionChanged;
		}

		public void AddItem(SquareEntry item)
		{
			// Set before Add because Handle_OnItemClicked ignores entries whose IsInEditor is
			// false.
			item.IsInEditor = true;
			_items.Add(item);
		}

		public void Clear()
		{
			_items.Clear();
		}

		/// <summary>
		/// Only ItemsLayout is hidden; ListEmptyLabel keeps its current visibility.
		/// </summary>
		public void SetCollapsed(bool isCollapsed)
		{
			_isCollapsed = isCollapsed;

			if(_isCollapsed) 
			{
				ItemsLayout.IsVisible = false;
			}
			else 
			{
				ItemsLayout.IsVisible = true;
			}
		}

		private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch(e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					if(e.NewItems != null)
					{
						foreach(SquareEntry newSquare in e.NewItems.OfType<SquareEntry>())
						{
							AddItemView(newSquare, e.NewStartingIndex);
						}
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					if(e.OldItems != null)
					{
						for(var i=0; i<e.OldItems.Count; i++)
						{
							// Each removed view is looked up through its BindingContext, so views
							// that are still animating out do not shift the lookup.
							var oldItem = e.OldItems[i];
							var square = ItemsLayout.Children.FirstOrDefault(v => v.BindingContext == oldItem);
							if(square != null)
							{
								RemoveItemView(square);
							}
						}
					}
					break;
				case NotifyCollectionChangedAction.Reset:
					// Clear() raises Reset, which drops all cells at once with no scale-out
					// animation.
					ItemsLayout.Children.Clear();
					UpdateItemsLayoutVisibility();
					break;
			}
		}

		private void AddItemView(SquareEntry item, int index = -1)
		{
			// The cell starts at scale 0 so it can grow in, and it is hidden at once if the
			// current tab's filter excludes it.
			var layout = new Grid
			{
				WidthRequest = SQUARE_SIZE,
				BindingContext = item,
				Scale = 0,
				IsVisible = CanDisplayItemWithFilter(item)
			};

			// The first row holds the square tile and the auto-height row holds the wrapped title.
			layout.RowDefinitions.Add(new RowDefinition { Height = SQUARE_SIZE });
			layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var itemView = GetViewForItem(item);
			// The template view ignores input so that taps reach the grid's tap command.
			itemView.InputTransparent = true;
			itemView.WidthRequest = SQUARE_SIZE;
			itemView.HeightRequest = SQUARE_SIZE;
			itemView.VerticalOptions = LayoutOptions.Start;

			layout.Children.Add(itemView);

			var label = new Label
			{
				FontSize = (double)Application.Current.Resources["FontSize11"],
				LineBreakMode = LineBreakMode.WordWrap,
				HorizontalTextAlignment = TextAlignment.Center
			};
			label.SetBinding(Label.TextProperty, "Title");
			label.SetDynamicResource(Label.TextColorProperty, "ColorThemePrimary");

			Grid.SetRow(label, 1);

			layout.Children.Add(label);

			// A small badge in the top-right corner, pushed 4 units past the cell edge by the
			// negative margin.
			var image = new ThemedImage
			{
				Margin = new Thickness(0, -4, -4, 0),
				HeightRequest = 16,
				IsThemed = false,
				ThemedSource = "dash_edit_add",
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Start
			};

			layout.Children.Add(image);

			QuareLix.Controls.Effects.Gesture.SetTapCommand(layout, new Command(() => Handle_OnItemClicked(itemView, item)));

			var layoutBounds = ItemsLayout.Bounds;
			var count = ItemsLayout.Children.Count + 1;

			// The width counts the new cell before it is inserted, e.g. 3 cells, margins 8 and 8,
			// spacing 8: count 4 gives 8 + 416 + 32 + 8 = 464.
			layoutBounds.Width =
                ItemsLayout.Margin.Left +
                (count * SQUARE_SIZE) +
                (count * ItemsLayout.Spacing) +
                ItemsLayout.Margin.Right;

			ItemsLayout.Layout(layoutBounds);

			if(index >= 0)
			{
				ItemsLayout.Children.Insert(index, layout);
			}
			else 
			{
				ItemsLayout.Children.Add(layout);
			}

			if(MOSetting.Animation)
			{
				layout.MoScaleTo(1, 200, Easing.SpringOut);
			}
			else 
			{
				layout.Scale = 1;
			}
		
			UpdateItemsLayoutVisibility();
		}

		/// <summary>
		/// Async void, so callers continue before the animation finishes.
		/// </summary>
		private async void RemoveItemView(View view)
		{
			if(MOSetting.Animation)
			{
				await view.MoScaleTo(0, 200, Easing.SpringIn);
			}

			// The view is removed only after the scale-out animation ends. Until then it stays in
			// Children; remove events find views by their entry rather than by position.
			ItemsLayout.Children.Remove(view);
			UpdateItemsLayoutVisibility();
		}

		private View GetViewForItem(object item)
		{
			var itemTemplate = ItemTemplate;

			// A DataTemplateSelector picks a template for each item, with this view passed as the
			// container.
			if(ItemTemplate is DataTemplateSelector templateSelector)
			{
				itemTemplate = templateSelector.SelectTemplate(item, this);
			}

			var view = itemTemplate?.CreateContent();

			return view as View;
		}

		/* // - // - // - // - // - // - // - // - // - // - // - // - // - // - //
        // GUI events
        // // - // - // - // - // - // - // - // - // - // - // - // - // - // - */

		private void Handle_OnItemClicked(object sender, object item)
		{
			var entry = item as SquareEntry;
			// Ignores a second tap on an entry already moved out, which can happen while its cell
			// is still scaling out.
			if(entry == null || entry.IsInEditor == false)
			{
				return;
			}

			// The flag is cleared first, then removal starts the animated cell removal, and the
			// listener is notified last.
			entry.IsInEditor = false;
			_items.Remove(entry);
			OnMoveItemToDashboard?.Invoke(entry);
		}

		private void TabLabel_SizeChanged(object sender, EventArgs e)
		{
			var label = sender as Label;
			if(label == null)
			{
				return;
			}

			// Only the selected tab's label moves the indicator; the 1 ms duration makes the move
			// effectively instant.
			if(TabsPanel.Children.IndexOf(label) != _selectedTabIndex)
			{
				return;
			}

			var indicatorBounds = LayoutActiveTabIndicator(label);

			ActiveTabIndicator.LayoutTo(indicatorBounds, 1);
		}

		private void TabLabel_Tapped(object sender, EventArgs e)
		{
			var label = sender as Label;
			if(label == null)
			{
				return;
			}

			// The tab index is the label's position among TabsPanel children, so the order of the
			// labels sets the filter meaning.
			var tabIndex = TabsPanel.Children.IndexOf(label);
			if(tabIndex < 0) 
			{
				return;
			}

			_selectedTabIndex = tabIndex;

			var indicatorBounds = LayoutActiveTabIndicator(label);

			ActiveTabIndicator.LayoutTo(indicatorBounds, 125, Easing.SinOut);
			ApplyFilter();
		}

		/* // - // - // - // - // - // - // - // - // - // - // - // - // - // - //
        // Helpers
        // // - // - // - // - // - // - // - // - // - // - // - // - // - // - */

		private Rectangle LayoutActiveTabIndicator(View view)
		{
			// The indicator sits 12 below the label, is 6 wider, and is shifted by the panel
			// margin minus 4. With left 20, width 50 and margin 16, this gives left 32 and width
			// 56.
			var bounds = view.Bounds;
			bounds.Top = view.Bounds.Bottom + 12;
			bounds.Height = ActiveTabIndicator.HeightRequest;
			bounds.Left += TabsPanel.Margin.Left - 4;
			bounds.Width += 6;
			return bounds;
		}

		private void ApplyFilter()
		{
			var includeItems = _items.Where(CanDisplayItemWithFilter).ToList();
			foreach(var item in _items)
			{
				// Cells are matched to entries by BindingContext reference.
				var cell = ItemsLayout.Children.FirstOrDefault(v => v.BindingContext == item);
				if(cell != null)
				{
					cell.IsVisible = includeItems.Contains(item);
				}
			}

			UpdateItemsLayoutVisibility();
		}

		private bool CanDisplayItemWithFilter(SquareEntry item)
		{
			switch(_selectedTabIndex)
			{
				case 0:
					return item.Type != TileType.RechargeTemplate;
				case 1:
					return item.Type == TileType.RechargeTemplate;
				default:
					return false;
			}
		}

		private void UpdateItemsLayoutVisibility()
		{
			// Cells still animating out count as visible children until RemoveItemView removes
			// them.
			ListEmptyLabel.IsVisible = 
				ItemsLayout.Children.Count == 0 ||
				ItemsLayout.Children.All(c => !c.IsVisible);
		}

		private void FinishEditingButton_Tapped(object sender, EventArgs e)
		{
			// The sender is passed as null, not this view.
			OnFinishEditing?.Invoke(null, EventArgs.Empty);
		}
	}
}
