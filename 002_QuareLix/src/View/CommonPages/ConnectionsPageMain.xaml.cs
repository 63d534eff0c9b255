/*
 * Builds the connections list page. The constructor picks a view model from the active user's
 * type, then gives it the list control and a callback that opens the right panel. The right panel
 * is built in code and holds a close button, a divider and a filter list bound to FilterDataset.
 * ChangeFilter closes the panel and passes the chosen entry on. Reaching the bottom of the main
 * list asks the view model for more items.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;
using System;
using QuareLix.Controls.Events;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectionsPageMain
    {

        /// <summary>
        /// Yields null when _viewModel is not a ConnectionsCommonViewModel, including when
        /// InitViewModel never assigned it.
        /// </summary>
        private ConnectionsCommonViewModel mViewModelCasted
        {
            get { return _viewModel as ConnectionsCommonViewModel; }
        }

        public ConnectionsPageMain()
            : base(null, true)
        {
            InitializeComponent();

            GaViewName = "wykaz połączeń";

            // Must run before the next line, which reaches the list through the cast view model.
            InitViewModel();

            mViewModelCasted.ListView = vList;

            HasRightPanel = true;

            Title = Str.MenuPageItemFixAccount.Value();

            SetPageColors();

            vList.ScrollAtBottomChanged += OnScrollAtBottomChanged;

            CreateRightPanelContent();

        }

        #region right panel

        private void CreateRightPanelContent()
        {
            var mainGrid = new Grid {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Column 0 is a 6-unit strip for the shadow image, and column 1 holds the panel
            // content.
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 6 });
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The star row takes whatever height the button and divider rows leave, so the filter
            // list fills the rest of the panel.
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            mainGrid.Children.Add(new MOButton {
                    Text = Str.RightPanelCloseFilterConnections.Value(),
                    Style = Common.GetResources<Style>("TextButtonStyle"),
                    HorizontalLabelTextAlignment = TextAlignment.Start,
                    Command = new Command(HideRightPanel),
                    Margin = new Thickness(30, 10, 0, 10)

                },1,0);

            mainGrid.Children.Add(new BoxView {
                BackgroundColor = Common.GetResources<Color>("ColorThemeDisabled"),
                HeightRequest = Common.GetResources<double>("BoxViewHeight")
            }, 1, 1);

            var filterList = new NativeListView {
                ItemTemplate = Resources["LocalCategoryListItemTemplate"] as DataTemplate,
                BackgroundColor = Color.Transparent,
                SeparatorColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                IsGroupingEnabled = false,
                HasUnevenRows = true,
                Margin = new Thickness(0, 0, 10, 0)
            };
            filterList.SetBinding(NativeListView.ItemsSourceProperty, "BindingContext.FilterDataset");
            mainGrid.Children.Add(filterList, 1, 2);

       

            // Left 0, right 1, top 0 and bottom 3 place the image in column 0 across all three
            // rows. The 180-degree rotation flips the shadow image to face the other way.
            mainGrid.Children.Add(new ThemedImageCached {
                ThemedSource = "stack_shadow_selected",
                IsThemed = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.Fill,
                WidthRequest = 6,
                Rotation = 180
            }, 0, 1, 0, 3);


            SetRightPanelContent(mainGrid);
        }



        private void ChangeFilter(object sender, EventArgs e)
        {
            // The panel closes before the view model applies the filter taken from the sender's
            // BindingContext.
            HideRightPanel();
            mViewModelCasted.ChangeFilter((sender as Grid).BindingContext as ConnectionSpinnerEntry);
        }

        #endregion

        private void InitViewModel()
        {

            var user = _userManager.ActiveUser;
            if (user == null) return;

            // UserType.FIX selects ConnectionsFixViewModel, and every other type gets
            // ConnectionsMobViewModel.
            if (user.mUserType == UserType.FIX) {
                _viewModel = new ConnectionsFixViewModel(true);
            }
            else {
                _viewModel = new ConnectionsMobViewModel(true);
            }

            BindingContext = _viewModel;
            // Gives the view model the page's ShowRightPanel, so it can open the filter panel
            // itself.
            mViewModelCasted.ShowRightPanel = ShowRightPanel;
        }


        private async void OnScrollAtBottomChanged(object sender, GenericValueChangedEventsArgs<bool> e)
        {
            // Loading starts only when the flag changes to true, and only once a view model
            // exists.
            if (e.Value && mViewModelCasted != null) {
                await mViewModelCasted.LoadMoreItems();
            }
        }

    }

}
