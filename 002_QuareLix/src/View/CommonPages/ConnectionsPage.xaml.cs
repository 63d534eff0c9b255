/*
 * Shows a list of connections and a right-hand filter panel. The constructor picks a Fix or Mob
 * view model from the active user's type and gives it the list view and a callback that opens the
 * panel. It then builds the panel in code. Picking a filter entry closes the panel and passes the
 * entry to the view model. Reaching the list bottom asks the view model to load more items.
 */
using QuareLix.Controls.Events;
using QuareLix.DataModel.UserLayer;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConnectionsPage : BaseContentPage
	{
		/// <summary>
		/// Null when InitViewModel set no view model; OnScrollAtBottomChanged checks for this.
		/// </summary>
		ConnectionsCommonViewModel mViewModelCasted => _viewModel as ConnectionsCommonViewModel;

		public ConnectionsPage() : base(null, false)
		{
			InitializeComponent();

			GaViewName = "wykaz połączeń";

			// Must run before the next line, which reads the cast view model.
			InitViewModel();

			mViewModelCasted.ListView = vList;

			Title = Str.PageConnectionsTitle.Value();

			SetPageColors();

			HasRightPanel = true;

			vList.ScrollAtBottomChanged += OnScrollAtBottomChanged;

			CreateRightPanelContent();
		}

		private void CreateRightPanelContent()
		{
			// Column 0 is 6 wide to match the shadow image's WidthRequest. Column 1 stacks the
			// close button, the separator and the filter list, and the last row takes the leftover
			// height.
			Grid grid = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				ColumnDefinitions =
				{
					new ColumnDefinition
					{
						Width = 6
					},
					new ColumnDefinition
					{
						Width = GridLength.Auto
					}
				},
				RowDefinitions =
				{
					new RowDefinition
					{
						Height = GridLength.Auto
					},
					new RowDefinition
					{
						Height = GridLength.Auto
					},
					new RowDefinition
					{
						Height = new GridLength(1, GridUnitType.Star)
					},
				}
			};

			Controls.MOButton button = new Controls.MOButton
			{
				Text = Str.RightPanelCloseFilterConnections.Value(),
				Style = Common.GetResources<Style>("TextButtonStyle"),

				HorizontalLabelTextAlignment = TextAlignment.Start,
				Command = new Command(HideRightPanel),
				Margin = new Thickness(30, 10, 0, 10)
			};

			Grid.SetRow(button, 0);
			Grid.SetColumn(button, 1);

			grid.Children.Add(button);

			BoxView boxView = new BoxView
			{
				BackgroundColor = Common.GetResources<Color>("ColorThemeDisabled"),
				HeightRequest = Common.GetResources<double>("BoxViewHeight"),
			};

			Grid.SetRow(boxView, 1);
			Grid.SetColumn(boxView, 1);

			grid.Children.Add(boxView);

			Controls.NativeListView listView = new Controls.NativeListView
			{
				BackgroundColor = Color.Transparent,
				ItemTemplate = Resources["LocalCategoryListItemTemplate"] as DataTemplate,
				IsGroupingEnabled = false,
				HasUnevenRows = true,
				SeparatorColor = Color.Transparent,
				SeparatorVisibility = SeparatorVisibility.None,
				Margin = new Thickness(0,0,10,0)
			};

			listView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "BindingContext.FilterDataset");

			Grid.SetRow(listView, 2);
			Grid.SetColumn(listView, 1);

			grid.Children.Add(listView);

			Controls.ThemedImageCached imageCached = new Controls.ThemedImageCached
			{
				ThemedSource = "stack_shadow_selected",
				IsThemed = true,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Aspect = Aspect.Fill,
				WidthRequest = 6,
				Rotation = 180
			};

			// Spans all three rows so the shadow runs the full panel height, turned 180 degrees.
			Grid.SetRow(imageCached, 0);
			Grid.SetColumn(imageCached, 0);
			Grid.SetRowSpan(imageCached, 3);

            grid.Children.Add(imageCached);

			SetRightPanelContent(grid);
		}

		/// <summary>
		/// The sender is taken to be an item Grid whose BindingContext is a ConnectionSpinnerEntry;
		/// the panel is hidden before the filter changes.
		/// </summary>
		private void ChangeFilter(object sender, System.EventArgs e)
		{
			HideRightPanel();

			mViewModelCasted.ChangeFilter((sender as Grid).BindingContext as ConnectionSpinnerEntry);
		}

		private void InitViewModel()
		{
			User user = _userManager.ActiveUser;

			// With no active user, _viewModel and BindingContext stay unset.
			if (user == null)
				return;

			if (user.mUserType == UserType.FIX)
				_viewModel = new ConnectionsFixViewModel(false);
			else
				_viewModel = new ConnectionsMobViewModel(false);

			BindingContext = _viewModel;

			// Lets the view model open the panel without holding a page reference.
			mViewModelCasted.ShowRightPanel = ShowRightPanel;
		}

		private async void OnScrollAtBottomChanged(object sender, GenericValueChangedEventsArgs<bool> e)
		{
			// Loads only when the flag turns true, meaning the list has reached its bottom.
			if(e.Value && mViewModelCasted != null)
			{
				await mViewModelCasted.LoadMoreItems();
			}
		}

		private void LocalListGroupHeaderBindingContextChanged(object sender, System.EventArgs e)
		{
			ViewCell cell = (ViewCell)sender;

			GroupList<string, ItemSecondTileConnections> lst = cell.BindingContext as GroupList<string, ItemSecondTileConnections>;

			// If the context is not such a GroupList, neither branch matches and the height stays
			// as it was; headers with a separator title get 64, others 36.
			if (lst?.ShowSeparatorTitle == true)
			{
				cell.Height = 64;
			}
			else if (lst?.ShowSeparatorTitle == false)
			{
				cell.Height = 36;
			}
		}
	}
}
