/*
 * Shows a horizontal row of tabs built from a list of strings. Assigning TabList rebuilds the tile
 * collection, creating one TabBarScrollTile per string with only the first one active. Each tile's
 * tap command marks that tile as the single active one and then raises OnTabClicked with the tile,
 * so subscribers see the selection after the active flags have changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuareLix.Tiles;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TabScrollControll : StackLayout
	{
		#region Properties

		public static readonly BindableProperty TabListProperty =
			BindableProperty.Create(nameof(TabList), typeof(IList<string>), typeof(TabScrollControll), new List<string>(), BindingMode.OneWay,null, OnTabListChanged);

		
		/// <summary>
		/// Kept as one instance for the control's lifetime; updates clear and refill it rather than
		/// replacing it.
		/// </summary>
		ObservableCollection<TabBarScrollTile> bServicesList = new ObservableCollection<TabBarScrollTile>();
		#endregion


		#region Controll Implementation

		public TabScrollControll()
		{
			InitializeComponent();

			HorizontalListView.ItemsSource = bServicesList;
		}

		public IList<string> TabList
		{
			get { return (IList<string>)GetValue(TabListProperty); }
			set
			{
				SetValue(TabListProperty, value);
			}
		}

		/// <summary>
		/// Runs after the new value is stored, so TabList already returns newValue when the list is
		/// rebuilt.
		/// </summary>
		static void OnTabListChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (oldValue != newValue)
			{
				var control = (TabScrollControll)bindable;
				control.TabList = (IList<string>)newValue;
				control.UpdateScrollList();
			}
		}


		void UpdateScrollList()
		{
			bServicesList.Clear();

			foreach (var item in TabList)
			{
				// IndexOf compares by value, so a later string equal to the first also gets 0 and
				// starts active.
				if (TabList.IndexOf(item)==0)
				{
					var tabObject = new TabBarScrollTile();
					tabObject.IsActive = true;
					tabObject.Title = item;
					// The lambda captures this iteration's tile, so each command activates its own
					// tile.
					tabObject.TapCommand = new Command(() =>
					{
						CheckSelectedItem(tabObject);
						OnTabClicked?.Invoke(this, tabObject);
					});
					
					bServicesList.Add(tabObject);
				}
				else
				{
					var tabObject = new TabBarScrollTile();
					tabObject.IsActive = false;
					tabObject.Title = item;
					tabObject.TapCommand = new Command(() =>
					{ 
						CheckSelectedItem(tabObject);
						OnTabClicked?.Invoke(this, tabObject);
					});
					
					bServicesList.Add(tabObject);
				}
			}

			HorizontalListView.ItemsSource = bServicesList;
		}

		void CheckSelectedItem(TabBarScrollTile item)
		{

			// Clears every tile first so that only the tapped one is active afterwards.
			foreach (var element in HorizontalListView.ItemsSource)
			{
				var itemTile = element as TabBarScrollTile;
				if (itemTile != null)
				{
					itemTile.IsActive = false;
				}
			}
			
			item.IsActive = true;
			HorizontalListView.ItemsSource = bServicesList;
		}
		public delegate void OnTabClickedDelegate(object sender, object item);
		public  event OnTabClickedDelegate OnTabClicked;
		#endregion
	}
}
