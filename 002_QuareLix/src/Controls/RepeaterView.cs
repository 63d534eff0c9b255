/*
 * Builds one child view per item of a bound collection inside a StackLayout. Assigning ItemsSource
 * rebuilds all children through ItemsChanged and moves the CollectionChanged subscription from the
 * old collection to the new one when either raises notifications. Later notifications are applied
 * in place by OnItemsSourceCollectionChanged. Every child comes from CreateChildViewFor, which
 * picks a template, through a DataTemplateSelector when one is set, creates it and binds it to its
 * item. Each new child is then announced through ItemCreated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using QuareLix.Tiles;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Controls
{
	using View = Xamarin.Forms.View;
	public class RepeaterView : StackLayout
	{
		public static readonly BindableProperty ItemsSourceProperty = 
                                  BindableProperty.Create ("ItemsSource",
				                                  typeof(IEnumerable),
				                                  typeof(RepeaterView),
                                                  new List<object>(), BindingMode.OneWay, null,
				                                  ItemsChanged);

		public IEnumerable ItemsSource {
			get { return  (IEnumerable)GetValue (ItemsSourceProperty); }
			set { SetValue (ItemsSourceProperty, value); }
		}

		public event RepeaterViewItemAddedEventHandler ItemCreated;

		public static readonly BindableProperty ItemTemplateProperty = 
                                   BindableProperty.Create ("ItemTemplate",
				                                   typeof(DataTemplate),
				                                   typeof(RepeaterView),
				                                   default(DataTemplate));

		public DataTemplate ItemTemplate {
			get { return (DataTemplate)GetValue (ItemTemplateProperty); }
			set { SetValue (ItemTemplateProperty, value); }
		}

		/// <summary>
		/// Exceptions anywhere in the rebuild are caught here and handed to Log.e instead of being
		/// thrown, so a failing template can leave only some children built.
		/// </summary>
		static void ItemsChanged (BindableObject bindable, object oldValue, object newValue)
		{
		    try
		    {
		        var view = (RepeaterView) bindable;
		        var oldValueObservableCollection = oldValue as INotifyCollectionChanged;

		        // Unhooking the old collection first stops a replaced collection from still adding
		        // or removing children of this view.
		        if (oldValueObservableCollection != null)
		            oldValueObservableCollection.CollectionChanged -= view.OnItemsSourceCollectionChanged;

		        var newValueObservableCollection = newValue as INotifyCollectionChanged;

		        if (newValueObservableCollection != null)
		            newValueObservableCollection.CollectionChanged += view.OnItemsSourceCollectionChanged;

		        try
		        {
		            view.Children.Clear();
		        }
		        catch (Exception ex)
		        {
		            Log.e(null, "Error!", ex, nameof(ItemsChanged),
		                @"D:\jenkins-agent\workspace\TELVONEX\QuareLix.App\QuareLix\QuareLix\QuareLix\Controls\RepeaterView.cs");
		        }

		        if (newValue != null)
		        {
		            // A plain IEnumerable is accepted here too; it is built once but gets no later
		            // incremental updates.
		            foreach (var viewModel in (IEnumerable) newValue)
		            {
		                var view_model = view.CreateChildViewFor(viewModel);
		                view.Children.Add(view_model);
		                view.OnItemCreated(view_model);
		            }
		        }

		        view.UpdateChildrenLayout();

		        view.InvalidateLayout();
		    }
		    catch (Exception ex)
		    {
		        Log.e(null, "ItemsChanged Error!", ex, nameof(ItemsChanged),
		            @"D:\jenkins-agent\workspace\TELVONEX\QuareLix.App\QuareLix\QuareLix\QuareLix\Controls\RepeaterView.cs");
		    }
        }

		protected virtual void OnItemCreated (View view)
		{
			if (ItemCreated != null)
				ItemCreated (this, new RepeaterViewItemAddedEventArgs (view, view.BindingContext));
		}

		private void OnItemsSourceCollectionChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			var relayout = false;

			// A Reset carries no item lists, so the children are rebuilt from the whole current
			// ItemsSource.
			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				Children.Clear();
				if (ItemsSource != null)
				{
					foreach (var item in ItemsSource)
					{
						var resetView = CreateChildViewFor(item);
						Children.Add(resetView);
						OnItemCreated(resetView);
					}
				}
				relayout = true;
			}

			if (e.OldItems != null)
			{
				// For a Replace at index 2, this removes child 2 and the loop below inserts a
				// fresh view at 2. For a Move from 1 to 3, child 1 is removed and a new view goes
				// in at 3.
				Children.RemoveAt(e.OldStartingIndex);
				
				relayout = true;
			}

			if (e.NewItems != null)
			{
				for (int idx = 0; idx < e.NewItems.Count; idx++)
				{
				    var newItem = e.NewItems[idx];

					var view = CreateChildViewFor (newItem);

					// New items land at consecutive positions from NewStartingIndex: two items
					// added at index 4 go to 4 and 5.
					Children.Insert(idx + e.NewStartingIndex, view);
					OnItemCreated(view);
				}
				relayout = true;
			}

			if (relayout)
			{
				UpdateChildrenLayout ();
				InvalidateLayout ();
			}
		}

        /// <summary>
        /// BindingContext is set after creation so the template's bindings resolve against this
        /// item.
        /// </summary>
        protected virtual View CreateChildViewFor(object viewModel)
        {
			var childView = (View)CreateContent(ItemTemplate, viewModel, this);
            childView.BindingContext = viewModel;
            return childView;
        }

        public static object CreateContent(DataTemplate itemTemplate, object viewModel, BindableObject container)
        {
            // The selector is asked once per item, so items can get different templates; this
            // repeater is passed as the container.
            DataTemplateSelector ts = itemTemplate as DataTemplateSelector;
            if (ts != null)
                itemTemplate = ts.SelectTemplate(viewModel, container);
            return itemTemplate.CreateContent();
        }
    }

    /// <summary>
    /// Payload of ItemCreated: the created child view and the item it was built for, read from its
    /// BindingContext.
    /// </summary>
    public class RepeaterViewItemAddedEventArgs : EventArgs
	{
		private readonly View _view;
		private readonly object _model;

		public View View { get { return _view; } }
		public object Model { get { return _model; } }

		public RepeaterViewItemAddedEventArgs(View view, object model)
		{
            _view = view;
			_model = model;
		}
	}
}
