/*
 * Scroll view that renders one templated view per item of ItemsSource into a StackLayout created
 * in the constructor. Render clears that stack and calls AddSourceItem for each item.
 * AddSourceItem builds a view from ItemTemplate, lets OverrideItemRender handlers adjust it, binds
 * it to the item and attaches a tap handler. A tap plays an optional press animation, raises
 * ItemTapped, then runs SelectedCommand, or raises ItemSelected when no command is set. All item
 * views share one IsAction flag, so only one tap is handled at a time.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    /// <summary>
    /// Render View Overrideable.
    /// </summary>
	public class TemplateScrollView : ScrollView
	{
		/// <summary>
		/// Raised before the item becomes the view's binding context; Grid is null when the
		/// template's view isn't a Grid.
		/// </summary>
		public event EventHandler<ItemRenderArgs> OverrideItemRender;
		protected void OnOverrideItemRender(Grid grid, object item)
		{
			OverrideItemRender?.Invoke(this, new ItemRenderArgs(grid, item));
		}

		public class ItemRenderArgs : EventArgs
		{
			public Grid Grid { get; set; }
			public object Item { get; set; }

			public ItemRenderArgs(Grid grid, object item)
			{
				Grid = grid;
				Item = item;
			}
		}

		/// <summary>
		/// Raised after any press animation and before the command runs.
		/// </summary>
		public event EventHandler<ItemTappedArgs> ItemTapped;
		protected void OnItemTapped(object item)
		{
			ItemTapped?.Invoke(this, new ItemTappedArgs(item));
		}

		public class ItemTappedArgs : EventArgs
		{
			public object Item { get; set; }

			public ItemTappedArgs(object item)
			{
				Item = item;
			}
		}

        #region Properties
        public static readonly BindableProperty ItemsSourceProperty =
           BindableProperty.Create(
			nameof(ItemsSource),
			typeof(IEnumerable),
			typeof(TemplateScrollView),
			defaultValue: null,
			defaultBindingMode: BindingMode.OneWay,
			propertyChanged: HandleBindingPropertyChangedDelegate
         );

		public IEnumerable ItemsSource
		{
			get
			{
				return (IEnumerable)GetValue(ItemsSourceProperty);
			}
			set
			{
				SetValue(ItemsSourceProperty, value);
			}
		}

		public static readonly BindableProperty ItemTemplateProperty =
		   BindableProperty.Create(
			nameof(ItemTemplate),
			typeof(DataTemplate),
			typeof(TemplateScrollView),
			defaultValue: null,
			defaultBindingMode: BindingMode.TwoWay
		 );

		public DataTemplate ItemTemplate
		{
			get
			{
				return (DataTemplate)GetValue(ItemTemplateProperty);
			}
			set
			{
				SetValue(ItemTemplateProperty, value);
			}
		}

		/// <summary>
		/// Raised only by the fallback command, with ItemsSource as the group and the tapped item
		/// as the item.
		/// </summary>
		public event EventHandler<ItemTappedEventArgs> ItemSelected;

		public static readonly BindableProperty SelectedCommandProperty =
		   BindableProperty.Create(
			nameof(SelectedCommand),
			typeof(ICommand),
			typeof(TemplateScrollView),
			defaultValue: null,
			defaultBindingMode: BindingMode.TwoWay
		 );

		public ICommand SelectedCommand
		{
			get
			{
				return (ICommand)GetValue(SelectedCommandProperty);
			}
			set
			{
				SetValue(SelectedCommandProperty, value);
			}
		}

		public static readonly BindableProperty SelectedCommandParameterProperty =
		    BindableProperty.Create(
			nameof(SelectedCommandParameter),
			typeof(object),
			typeof(TemplateScrollView),
			defaultValue: null,
			defaultBindingMode: BindingMode.TwoWay
		);

		public object SelectedCommandParameter
		{
			get
			{
				return GetValue(SelectedCommandParameterProperty);
			}
			set
			{
				SetValue(SelectedCommandParameterProperty, value);
			}
		}

		/// <summary>
		/// Null if Content is replaced with something that isn't a StackLayout.
		/// </summary>
		public StackLayout MainContent => Content as StackLayout;

		/// <summary>
		/// True while a tap is being handled; taps on any item are ignored until it is cleared.
		/// </summary>
		bool IsAction { get; set; }
        #endregion

        /// <summary>
        /// Orientation is read here while it still has its initial value, so Render applies the
        /// current orientation to the stack again.
        /// </summary>
        public TemplateScrollView()
		{
			var stackLayout = new StackLayout()
			{
				Orientation = Orientation == ScrollOrientation.Vertical ? StackOrientation.Vertical : StackOrientation.Horizontal,
				MinimumWidthRequest = 350
			};

			Content = stackLayout;
			IsAction = false;
		}

        #region Action

		static void HandleBindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue)
		{

		}

        #endregion

		public void AddSourceItem(object item)
		{
			// Chosen when the item is added: the bound command if one is set at that time,
			// otherwise a command that raises ItemSelected.
			var command = SelectedCommand
						  ?? new Command((obj) =>
						  {
							  var args = new ItemTappedEventArgs(ItemsSource, item);

							  ItemSelected?.Invoke(this, args);
						  });

			var parameter = SelectedCommandParameter
							?? item;
			
			// ItemTemplate must create a ViewCell; its View is what gets added to the stack.
			var cell = ItemTemplate
				.CreateContent() as ViewCell;

            OnOverrideItemRender(cell.View as Grid, item);

			cell.View.BindingContext = item;

			cell.View
				.GestureRecognizers?
				.Add(new TapGestureRecognizer()
				{
					Command = new Command(async () =>
					{
						if (IsAction) return;

						IsAction = true;
						try
						{
							// With animation on, a tap spends about 500 ms in the animations and
							// delays (50+50+50+100+150+100) before the item events fire.
							if (Utils.MOSetting.Animation)
							{
								var OldAnchorX = cell.View.AnchorX;
								var OldAnchorY = cell.View.AnchorY;
								var OldOpacity = cell.View.Opacity;

								cell.View.AnchorX = 0.48;
								cell.View.AnchorY = 0.48;

								// Press effect: shrink to 0.8, grow back, then fade out. The view
								// gets its previous opacity back afterwards.
								await cell.View.MoScaleTo(0.8, 50);
								await Task.Delay(50);

								await cell.View.MoScaleTo(1, 50);
								await Task.Delay(100);

								await cell.View.MoFadeTo(0, 150);

								cell.View.AnchorX = OldAnchorX;
								cell.View.AnchorY = OldAnchorY;

								await Task.Delay(100);
								cell.View.Opacity = OldOpacity;
							}
							OnItemTapped(item);
							// The command is executed with the parameter chosen above.
							command?.Execute(parameter);
							IsAction = false;
						}
						catch (Exception e)
						{
							// Clearing the flag here keeps a failed tap from blocking all later
							// taps.
							IsAction = false;
							Utils.Log.d(this, e.Message);
						}
					}),
					CommandParameter = parameter,
					NumberOfTapsRequired = 1
				});

			MainContent.Children.Add(cell.View);
		}

		/// <summary>
		/// Removes only the view; ItemsSource is not changed, so a later Render creates the view
		/// again.
		/// </summary>
		public void DeleteSourceItem(View view)
		{
			if (view == null)
				return;
			MainContent.Children.Remove(view);
		}

		void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Render();
		}

		/// <summary>
		/// Full rebuild: every child is removed and created again, so tap handlers are attached
		/// again and the override handlers run again. With no template or no source, the stack ends
		/// up empty.
		/// </summary>
		public void Render()
		{
			MainContent.Children.Clear();
			if (ItemTemplate != null && ItemsSource != null)
			{
				foreach (var item in ItemsSource)
				{
					AddSourceItem(item);
				}
			}
			MainContent.Orientation = Orientation == ScrollOrientation.Vertical ? StackOrientation.Vertical : StackOrientation.Horizontal;
		}
	}

}
