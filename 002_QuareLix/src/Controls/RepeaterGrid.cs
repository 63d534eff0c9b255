/*
 * Keeps a grid's child views in step with a bound sequence of models, building each child from the
 * template each model supplies. Setting ItemsSource runs ItemsChanged, which moves the
 * collection-change subscription to the new value and rebuilds every child. Later changes to an
 * observable source come through OnItemsSourceCollectionChanged, which inserts or removes only the
 * affected children. Both paths build views through CreateChildViewFor, raise ItemCreated for each
 * new view and then refresh layout. RepeaterGridItemAddedEventArgs pairs a created view with its
 * model.
 */
namespace QuareLix.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using Xamarin.Forms;
    using Utils;

    /// <summary>
    /// Repeater grid.
    /// </summary>
    public class RepeaterGrid : Grid
    {
        /// <summary>
        /// The items source property.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeaterView), new List<object>(), BindingMode.OneWay, null, ItemsChanged);

        /// <summary>
        /// Occurs when item created.
        /// </summary>
        public event RepeaterViewItemAddedEventHandler ItemCreated;

        /// <summary>
        /// Gets or sets the items source.
        /// </summary>
        /// <value>The items source.</value>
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

        /// <summary>
        /// Runs whenever ItemsSource is assigned, including the first assignment that replaces the
        /// empty default list.
        /// </summary>
        private static void ItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            try
            {
                var repeaterGrid = (RepeaterGrid)bindable;
                // Detaching from the old source first stops a discarded collection from still
                // inserting or removing children in this grid.
                var oldObservableCollection = oldValue as INotifyCollectionChanged;
                if (oldObservableCollection != null)
                {
                    oldObservableCollection.CollectionChanged -= repeaterGrid.OnItemsSourceCollectionChanged;
                }

                var newObservableCollection = newValue as INotifyCollectionChanged;
                if (newObservableCollection != null)
                {
                    newObservableCollection.CollectionChanged += repeaterGrid.OnItemsSourceCollectionChanged;
                }

                // A failure while clearing is only logged, so the rebuild below still runs.
                try
                {
                    repeaterGrid.Children.Clear();
                }
                catch (Exception e)
                {
                    Log.e(null, "ItemsChanged Error!", ex: e);
                }

                // A null source leaves the grid with no children.
                if (newValue != null)
                {
                    foreach (var item in (IEnumerable)newValue)
                    {
                        // Items that do not implement IRepeaterGridChild reach CreateChildViewFor
                        // as null.
                        var view = repeaterGrid.CreateChildViewFor(item as IRepeaterGridChild);
                        repeaterGrid.Children.Add(view);
                        repeaterGrid.OnItemCreated(view);
                    }
                }

                // Layout is refreshed once after all children are added, not per item.
                repeaterGrid.UpdateChildrenLayout();
                repeaterGrid.InvalidateLayout();
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so a failed rebuild can leave the grid
                // partly filled.
                Log.e(null, "ItemsChanged Error!", ex: e);
            }
        }

        /// <summary>
        /// Raises the item created event.
        /// </summary>
        /// <param name="view">View.</param>
        protected virtual void OnItemCreated(View view)
        {
            // The view's BindingContext is passed as the model, so the view must not be null here.
            ItemCreated?.Invoke(this, new RepeaterViewItemAddedEventArgs(view, view.BindingContext));
        }

        private void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Set by any branch that changes Children, so layout is refreshed once at the end.
            var isLayoutUpdateRequired = false;

            // A Reset carries no item lists, so the grid is rebuilt from the whole current
            // ItemsSource.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Children.Clear();
                foreach (var item in ItemsSource)
                {
                    var view = CreateChildViewFor(item as IRepeaterGridChild);
                    Children.Add(view);
                    OnItemCreated(view);
                }
                isLayoutUpdateRequired = true;
            }
            // For events carrying old items, the child at OldStartingIndex is removed before any
            // new items are inserted.
            if (e.OldItems != null)
            {
                Children.RemoveAt(e.OldStartingIndex);
                isLayoutUpdateRequired = true;
            }
            if (e.NewItems != null)
            {
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    var item = e.NewItems[i];
                    var newView = CreateChildViewFor(item as IRepeaterGridChild);
                    // Here a null view, from an item that is not an IRepeaterGridChild, is logged
                    // and raised as an ArgumentException.
                    if (newView == null)
                    {
                        Log.e(this, "Could not create the item; make sure it implements IRepeaterGridChild; " + item);
                        throw new ArgumentException("Could not create the item; make sure it implements IRepeaterGridChild");
                    }
                    // New items keep their source order: adding two items at NewStartingIndex 3
                    // inserts them at indexes 3 and 4.
                    Children.Insert(i + e.NewStartingIndex, newView);
                    OnItemCreated(newView);
                }
                isLayoutUpdateRequired = true;
            }

            if (isLayoutUpdateRequired)
            {
                UpdateChildrenLayout();
                InvalidateLayout();
            }
        }

        /// <summary>
        /// Creates the child view for.
        /// </summary>
        /// <returns>The child view for.</returns>
        /// <param name="item">Item.</param>
        protected virtual View CreateChildViewFor(IRepeaterGridChild item)
        {
            // A null result tells callers that the item cannot supply a template.
            if (item == null)
            {
                return null;
            }
            // The item is set as the binding-context value on its template before content is
            // created from that template.
            item.Template().SetValue(BindableObject.BindingContextProperty, item);
            // The created content is cast to View, so a template whose root is not a View fails
            // here.
            return (View)item.Template().CreateContent();
        }
    }

    /// <summary>
    /// Repeater grid item added event arguments.
    /// </summary>
    public class RepeaterGridItemAddedEventArgs : EventArgs
    {
        private readonly View view;
        private readonly object model;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuareLix.Controls.RepeaterGridItemAddedEventArgs"/> class.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="model">Model.</param>
        public RepeaterGridItemAddedEventArgs(View view, object model)
        {
            this.view = view;
            this.model = model;
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public View View
        {
            get
            {
                return view;
            }
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>The model.</value>
        public object Model
        {
            get
            {
                return model;
            }
        }
    }
}
