/*
 * A tab strip that builds one header per element of a bound list, lays the headers out as equal
 * grid columns and shows the chosen element's content below them through ContentTemplate. Setting
 * ItemsSource or TabTitlePropertyPath rebuilds every header and selects the first one. A tap or an
 * in-range SelectedTabIndex goes through SelectTab, which recolors the labels, moves the
 * indicator, rebinds both content areas and raises TabSelected. _selectedTabIndex holds the
 * highlighted header, with -1 meaning none.
 */
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOTabControl : ContentView
    {
        /// <summary>
        /// Only assigning a different list runs ItemsChanged. Adding or removing elements inside
        /// the same list instance leaves the property value unchanged, so the headers are not
        /// rebuilt.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(IList), typeof(MOTabControl), null,
                BindingMode.OneWay, null, ItemsChanged);
        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        static void ItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabControl = bindable as MOTabControl;
            // A value that is not an IList becomes null, and ProcessItems then just clears the
            // tabs.
            tabControl?.ProcessItems(newValue as IList);
        }

        public static readonly BindableProperty TabTitlePropertyPathProperty =
            BindableProperty.Create("TabTitlePropertyPath", typeof(string), typeof(MOTabControl), null,
                BindingMode.OneWay, null, TabTitlePropertyPathChanged);
        public string TabTitlePropertyPath
        {
            get { return (string)GetValue(TabTitlePropertyPathProperty); }
            set { SetValue(TabTitlePropertyPathProperty, value); }
        }
        static void TabTitlePropertyPathChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabControl = bindable as MOTabControl;
            // The title path is applied only when headers are created in AddTab, so a change
            // forces a rebuild, which also resets the selection to the first tab.
            tabControl?.ProcessItems(tabControl.ItemsSource);
        }

        public static readonly BindableProperty ContentPropertyPathProperty =
            BindableProperty.Create("ContentPropertyPath", typeof(string), typeof(MOTabControl), null,
                BindingMode.OneWay, null, ContentPropertyPathChanged);
        public string ContentPropertyPath
        {
            get { return (string)GetValue(ContentPropertyPathProperty); }
            set { SetValue(ContentPropertyPathProperty, value); }
        }
        static void ContentPropertyPathChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabControl = bindable as MOTabControl;
            // The content is rebound only while a tab is highlighted and its index is still inside
            // ItemsSource. Otherwise the new path takes effect on the next SelectTab.
            if (tabControl != null && newValue != null && tabControl._selectedTabIndex > -1
                && tabControl._selectedTabIndex < (tabControl.ItemsSource?.Count ?? 0))
                tabControl.ContentView.SetBinding(BindingContextProperty,
                    new Binding((string)newValue, source: tabControl.ItemsSource[tabControl._selectedTabIndex]));
        }
        public static readonly BindableProperty AdditionalContentPropertyPathProperty =
            BindableProperty.Create("AdditionalContentPropertyPath", typeof(string), typeof(MOTabControl), null,
                BindingMode.OneWay, null, AdditionalContentPropertyPathChanged);
        public string AdditionalContentPropertyPath
        {
            get { return (string)GetValue(AdditionalContentPropertyPathProperty); }
            set { SetValue(AdditionalContentPropertyPathProperty, value); }
        }
        static void AdditionalContentPropertyPathChanged(BindableObject bindable, object oldValue, object newValue) { }

        /// <summary>
        /// The template is read on every SelectTab, so a new template shows up at the next
        /// selection.
        /// </summary>
        public static readonly BindableProperty ContentTemplateProperty =
            BindableProperty.Create("ContentTemplate", typeof(DataTemplate), typeof(MOTabControl), null,
                BindingMode.OneWay, null, ContentTemplateChanged);
        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }
        static void ContentTemplateChanged(BindableObject bindable, object oldValue, object newValue) { }
        
        /// <summary>
        /// Tapping a header never writes back to this property, so listen to TabSelected for user
        /// choices. Because the default is 0, assigning 0 again raises no callback.
        /// </summary>
        public static readonly BindableProperty SelectedTabIndexProperty =
            BindableProperty.Create("SelectedTabIndex", typeof(int), typeof(MOTabControl), 0,
                BindingMode.OneWay, null, SelectedTabIndexChanged);
        public int SelectedTabIndex
        {
            get { return (int)GetValue(SelectedTabIndexProperty); }
            set { SetValue(SelectedTabIndexProperty, value); }
        }
        static void SelectedTabIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var tabControl = bindable as MOTabControl;
            if (tabControl == null)
                return;
            // Negative or out-of-range values are ignored, leaving the current tab selected.
            if ((int)newValue > -1 && (int)newValue < tabControl.TabsGrid.Children.Count)
                tabControl.SelectTab((int)newValue);
        }
        public event EventHandler<int> TabSelected;
        public event EventHandler TabIsReady;
        /// <summary>
        /// DeselectTab sets this to -1, and SelectTab sets it to the new index at its end.
        /// </summary>
        private int _selectedTabIndex = -1;

        public MOTabControl()
        {
            InitializeComponent();
            TabsGrid.LayoutChanged += TabsGrid_LayoutChanged;
        }

        /// <summary>
        /// The handler unsubscribes itself, so TabIsReady fires at most once per instance, even
        /// after later rebuilds.
        /// </summary>
        private void TabsGrid_LayoutChanged(object sender, EventArgs e)
        {
            if (TabsGrid.Children.Count > 0)
            {
                TabIsReady?.Invoke(this, e);
                TabsGrid.LayoutChanged -= TabsGrid_LayoutChanged;
            }
        }

        private void ProcessItems(IList items)
        {
            // Clearing the column definitions too makes the columns assigned in AddTab start again
            // at 0.
            TabsGrid.Children.Clear();
            TabsGrid.ColumnDefinitions.Clear();

            // A null or empty list leaves no headers and raises no TabSelected.
            if (items == null || items.Count == 0)
                return;
            foreach (var item in items)
                AddTab(item);
            SelectTab(0);
        }
        private void AddTab(object item)
        {
            var tab = GetTabView() as Grid;
            tab.BindingContext = item;
            tab.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // The position is looked up at tap time from the header's current place in
                    // TabsGrid. Tapping the already highlighted header does nothing.
                    var tabIndex = TabsGrid.Children.IndexOf(tab);
                    if (_selectedTabIndex == tabIndex)
                        return;
                    SelectTab(tabIndex);
                })
            });
            // The title binds to the first Label in the template, resolved against the item set as
            // the header's BindingContext.
            if (TabTitlePropertyPath != null)
                tab.Children.OfType<Label>().FirstOrDefault()
                    .SetBinding(Label.TextProperty, TabTitlePropertyPath);
            // Each header gets its own default column, so three items give columns 0, 1 and 2,
            // each a third of the width.
            TabsGrid.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.SetColumn(tab, TabsGrid.ColumnDefinitions.Count - 1);
            TabsGrid.Children.Add(tab);
            // The header strip is shown only when there are two or more tabs.
            HeaderGrid.IsVisible = TabsGrid.Children.Count > 1;
        }
        private View GetTabView()
        {
            // Each call creates a fresh header from the control's own resources.
            return (Resources["TabItemTemplate"] as DataTemplate)?.CreateContent() as View;
        }

        private void SelectTab(int index)
        {
            if (_selectedTabIndex > -1 && _selectedTabIndex < TabsGrid.Children.Count)
                DeselectTab(_selectedTabIndex);
            // Index is not range-checked here; callers pass 0 after tabs exist, a tapped tab's own
            // position, or an in-range SelectedTabIndex value.
            var selectedTab = TabsGrid.Children[index] as Grid;
            // Layout is forced before the tab's X is read to place the indicator.
            selectedTab.ForceLayout();
            selectedTab.Children.OfType<Label>().FirstOrDefault().TextColor = (Color)Application.Current.Resources["ColorThemeOrange"];

            // The indicator width is the control width divided by the tab count, so a width of 360
            // with 3 tabs gives 120. The bar is 2 high and sits at the bottom of the header row's
            // requested height.
            ActiveTabIndicator.WidthRequest = Width / TabsGrid.Children.Count;
            ActiveTabIndicator.MoLayoutTo(new Rectangle(selectedTab.X, TabsGrid.HeightRequest - 2, Width / TabsGrid.Children.Count, 2), 150);
            // The same index is used for ItemsSource and for the headers, which works because
            // AddTab adds the headers in list order.
            var content = ItemsSource[index];
            if (ContentPropertyPath != null)
                ContentView.SetBinding(BindingContextProperty,
                    new Binding(ContentPropertyPath, source: content));
            // A new view is built on every selection, and a null template leaves the content
            // empty.
            ContentView.Content = GetContentView();

            // Extra content appears only for OneClickOfferTabItemVm items with non-null
            // AdditionalContent. It uses the same ContentTemplate but binds through
            // AdditionalContentPropertyPath.
            if ((content as ViewModel.System.OffersViewModels.OneClickOffers.OneClickOfferTabItemVm)?.AdditionalContent != null)
            {
                AdditionalContentView.SetBinding(BindingContextProperty,
                    new Binding(AdditionalContentPropertyPath, source: content));
                AdditionalContentView.IsVisible = true;
                AdditionalContentView.Content = GetContentView();
            }
            else
                AdditionalContentView.IsVisible = false;

            // The index is stored before TabSelected is raised, so handlers see the updated state.
            _selectedTabIndex = index;
            TabSelected?.Invoke(this, index);
        }

        private void DeselectTab(int index)
        {
            // Restores the primary color and resets the index to -1, so SelectTab must set it
            // again afterward.
            var deselectedTab = TabsGrid.Children[index] as Grid;
            deselectedTab.Children.OfType<Label>().FirstOrDefault().TextColor = (Color)Application.Current.Resources["ColorThemePrimary"];
            _selectedTabIndex = -1;
        }
        private View GetContentView()
        {
            return ContentTemplate?.CreateContent() as View;
        }
    }
}
