/*
 * Shows a mobile product's usage history as groups keyed by a timestamp string, fetched from the
 * API one page and one month at a time. RefreshData keeps a single GetUsages request in cgf for
 * the current month offset, page and FilterId, fetches it, then ReloadData merges the returned
 * connections into ConnectionsSourceList. LoadMoreItems moves to the next page, or after a month's
 * last page steps one month back and starts again at page 1, until the month offset reaches
 * MAX_MONTHS. IsBackingBack is set on disappearing and makes both load methods return early until
 * the page appears again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View;
using QuareLix.View.Mob;
using QuareLix.ViewModel.CommonModel;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
	public class ConnectionsMobViewModel : ConnectionsCommonViewModel
	{
		/// <summary>
		/// Lowest month offset LoadMoreData steps back to; offsets count down from 0, the current
		/// month.
		/// </summary>
		private static int MAX_MONTHS = -3;
		/// <summary>
		/// The "all" entry uses -1 and starts selected; ChangeFilter and OnAppearing turn a
		/// negative filter into 0 before it is sent.
		/// </summary>
		private readonly List<ConnectionSpinnerEntry> Filters = new List<ConnectionSpinnerEntry>
		{
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_ALL.Value(), Filter = -1, IsSelected = true},
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_VOICE.Value(), Filter = 1},
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_MOBILE_SMS.Value(), Filter = 2},
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_MOBILE_DATA.Value(), Filter = 3},
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_ROAMING.Value(), Filter = 4},
			new ConnectionSpinnerEntry{ Title = Str.PAGE_CONNECTIONS_FILTER_PAID.Value(), Filter = 5}
		};

		private int _pageNumber = 1;

		private int _maxRowConfiguration = 20;
		/// <summary>
		/// Month offset from now, 0 or negative; RefreshData asks for the window from now+offset-1
		/// months to now+offset, so an offset of -1 covers two months ago to one month ago.
		/// </summary>
		private int _monthNumnber;

		private bool _isBackNavigation;

		/// <summary>
		/// Carried across groups and pages so that, in a run of new groups older than the billing
		/// cycle start, only the first gets the separator title; it is cleared when a new group on
		/// or after the start date is created.
		/// </summary>
		private bool _previousSeparatorShowed;

		private int _maxPageNumber = 1;

		/// <summary>
		/// Starts true, so no paging happens until ReloadData has handled a successful or cached
		/// usage response and cleared it.
		/// </summary>
		private bool _loadMoreDataFlag = true;

		public int FilterId { get; set; } = -1;

		public string SelectedCategory =>
			Filters.FirstOrDefault(y => y.IsSelected)?.Title;

		public override List<ConnectionSpinnerEntry> FilterDataset =>
			Filters;

		public bool IsBackingBack { get; set; }

		protected override bool HasFabInternal => false;

		public ConnectionsMobViewModel(bool isActuallyMainPage = false)
		{
			cgf = new List<ApiBaseObject>();
			IsActuallyMainViewModel = isActuallyMainPage;
			_defaultPageTag = GlobalSettings.ACCOUNT_TAG;
		}

		public override void Prepare(Navigation.Bundle.NavigationBundle bundle)
		{
			// Only an int bundle is used, and a negative value leaves FilterId unchanged.
			if (!(bundle is Navigation.Bundle.DataBundle<int> intBundle)) return;
			if (intBundle.Data >= 0)
				FilterId = intBundle.Data;
		}

		public override async Task RefreshData(string authInfo = null)
		{
			// Prevent background refresh (with pull to refresh) to restart download
			if (IsBackingBack) return;

			if (!IsLoadingMore)
			{
				ChangeViewProgressState(true);
				RefreshContent();
			}

			// Paging within a month changes the existing request through MoveToUsagesPage; a month
			// step or a filter change clears cgf so a new request is built here.
			if (cgf.Count == 0)
			{
				cgf.Add(new GetUsages(LastUsedProduct.mSecondApiId, DateTime.Now.AddMonths(_monthNumnber - 1),
					_maxRowConfiguration, _pageNumber, DateTime.Now.AddMonths(_monthNumnber), FilterId));
			}

			if (authInfo != null) cgf[0].Authorize(authInfo);
			await _apiInterface.GetData(cgf);
			await ReloadData();
		}

		public override async Task ReloadData()
		{
			// Prevent background refresh (with pull to refresh) to restart download
			if (IsBackingBack) return;

			var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

			if (contractData == null) return;

			// An error response is still used when it is marked as cached data.
			if (contractData.ApiDataError.ErrorCode != 0 && !contractData.ApiDataError.CachedData) return;

			// New groups are collected on a copy and merged into the bound list afterwards.
			var tmpConnectionsList = ConnectionsSourceList.ToList();

			DateTime? billingStartDate = null;
			if (contractData.Account != null)
				billingStartDate = Convert.ToDateTime(contractData.Account.billingCycle.startDate).Date;

			if (!IsLoadingMore) ChangeViewProgressState(true);

			var currentUsage = _apiInterface.LoadData(ApiDataTypes.M_GET_USAGES) as GetUsages;

			if (currentUsage?.ApiDataError.ErrorCode == 0 || (currentUsage != null && currentUsage.ApiDataError.CachedData))
			{
				_maxPageNumber = currentUsage.GetMaxPageNumber();

				var connectionsList = currentUsage.GetConnectionsList();

				if (connectionsList.Any())
				{
					foreach (var connection in connectionsList)
					{
						// Connections without a timestamp string share the group keyed "_".
						var group =
							tmpConnectionsList.FirstOrDefault(item => item.Key.Equals(connection.mConnectionTimeStampString ?? "_"));

						if (group == null && connection != null)
						{
							if (connection.mConnectionTimeStampString == null)
							{
								group = new GroupList<string, ItemSecondTileConnections>("_",
									new List<ItemSecondTileConnections>());
							}
							else
							{
								group = new GroupList<string, ItemSecondTileConnections>(connection.mConnectionTimeStampString,
									new List<ItemSecondTileConnections>());
							}
							if (billingStartDate != null)
							{
								// A new group older than the billing cycle start shows the
								// separator title only when the group before it did not.
								if (DateTime.Compare(connection.mConnectionTimeStamp, billingStartDate.Value) < 0)
								{
									if (!_previousSeparatorShowed)
									{
										group.ShowSeparatorTitle = true;
										_previousSeparatorShowed = true;
									}
									else
									{
										group.ShowSeparatorTitle = false;
									}
								}
								else
								{
									_previousSeparatorShowed = false;
								}
							}

							tmpConnectionsList.Add(group);
						}

						var connectionTile = new ItemSecondTileConnections(connection);
						if (billingStartDate != null && (DateTime.Compare(connection.mConnectionTimeStamp, billingStartDate.Value) < 0))
							if (_previousSeparatorShowed == false) _previousSeparatorShowed = false;
						// For call types other than CDMA and DATA the title is used to look up a
						// contact picture and is then replaced by the contact name; the other
						// types get the picture lookup without an argument.
						if (connection.mCallType != MobCallType.CDMA && connection.mCallType != MobCallType.DATA)
						{
							connectionTile.Image = await DependencyService.Get<Utils.Interfaces.IPlatformUtils>().GetUserPictureAsync(connectionTile.Title);
							connectionTile.Title = await GetContactName(connectionTile.Title);
						}
						else
						{
							connectionTile.Image = await DependencyService.Get<Utils.Interfaces.IPlatformUtils>().GetUserPictureAsync();
						}

						group.Add(connectionTile);
					}

					// Existing groups get the items they do not yet contain when their counts
					// differ; groups not yet in the bound list are appended whole.
					foreach (var item in tmpConnectionsList)
					{
						var src = ConnectionsSourceList.FirstOrDefault(x => x.Key == item.Key);

						if (src != null)
						{
							if (src.Count != item.Count)
							{
								foreach (var a in item)
								{
									if (!src.Contains(a))
									{
										src.Add(a);
									}
								}
							}
						}
						else
						{
							ConnectionsSourceList.Add(item);
						}
					}
				}
				// Clearing the flag after a successful or cached response lets LoadMoreItems fetch
				// further data.
				_loadMoreDataFlag = false;
			}

			// Manage Back while scrolling (alert only once on "page" 1) + manage error while scrolling (previours content otherwise)
			if (_pageNumber <= 1)
				ShowError(currentUsage, !_isBackNavigation);
			else if (!HandleImportantErrors(currentUsage))
			{
				// Advertise user
				if (currentUsage?.ApiDataError?.ErrorCode > 0)
				{
					// Errors on later pages are shown as a snack bar, keeping the content already
					// loaded, and the list is scrolled back to its first group.
					string msg = currentUsage.ApiDataError?.ErrorDescription ?? Str.LoadErrorDefaultContent.Value();
					((App.RootPage?.Detail?.CurrentPage as BaseContentPage))?.ShowSnackBar(msg);
					if (ConnectionsSourceList.Any())
						ListView.ScrollTo(ConnectionsSourceList[0], ScrollToPosition.Start, false);
				}
			}

			// Display "no data" if no item
			NoDataVisibility = ConnectionsSourceList.Count == 0 && !ErrorVisibility;

			// Raised explicitly because items may have been added to existing groups without the
			// list itself changing.
			OnPropertyChanged(nameof(ConnectionsSourceList));
			// Stop loading panel
			if (!IsLoadingMore)
			{
				ChangeViewProgressState(false);
				RefreshContent();
			}

			await CheckAlertsAsync();
			await ShowSurvey();
			_isBackNavigation = false;
		}

		public override async Task LoadMoreItems()
		{
			// Nothing is paged while the list is empty or while a load is still pending.
			if (ConnectionsSourceList.Count == 0 || _loadMoreDataFlag) return;
			var lastItem = ConnectionsSourceList.LastOrDefault();
			// The group that was last before loading is kept in view once the new data arrives.
			if (await LoadMoreData())
				ListView.ScrollTo(lastItem, ScrollToPosition.MakeVisible, true);
		}

		public override async void ChangeFilter(ConnectionSpinnerEntry item)
		{
			var selected = Filters.FirstOrDefault(v => v.Title == item.Title);
			if (selected == null) return;
			foreach (var spinnerEntry in FilterDataset)
				spinnerEntry.IsSelected = false;
			selected.IsSelected = true;
			OnPropertyChanged(nameof(SelectedCategory));
			// The "all" entry's -1 is sent to the API as 0.
			FilterId = selected.Filter < 0 ? 0 : selected.Filter;
			// Resetting the request, page and month makes RefreshData start again from page 1 of
			// the current month with the new filter.
			cgf.Clear();
			_pageNumber = 1;
			_monthNumnber = 0;
			ConnectionsSourceList.Clear();
			await RefreshData(null);
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			IsBackingBack = false;
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				return;
			}

			// On back navigation the loaded list is kept and no refresh starts; ReloadData also
			// skips the first-page alert while this flag is set.
			_isBackNavigation = IsBack;
			if (IsBack) return;

			ProgressVisibility = true;

			// Without a filter from the bundle, 0 is used; otherwise the spinner entry with the
			// matching filter is selected.
			if (FilterId < 0)
			{
				FilterId = 0;
			}
			else
			{
				var filtered = Filters.FirstOrDefault(v => v.Filter == FilterId);
				if (filtered != null)
				{
					foreach (var spinnerEntry in FilterDataset)
						spinnerEntry.IsSelected = false;
					filtered.IsSelected = true;
					OnPropertyChanged(nameof(SelectedCategory));
				}
			}
			await RefreshData();
		}

		internal override void OnDisappearing()
		{
			IsBackingBack = true;
			base.OnDisappearing();
		}

		private async Task<bool> LoadMoreData()
		{
			// Prevent reentrance from ListView ended
			if (_loadMoreDataFlag) return false;

			_loadMoreDataFlag = true;
			// At a month's last page the offset moves one month back and paging restarts at page
			// 1, e.g. page 3 of 3 at offset 0 becomes page 1 at offset -1; at MAX_MONTHS loading
			// stops.
			if (_pageNumber == _maxPageNumber)
			{
				if (_monthNumnber == MAX_MONTHS)
				{
					Log.d(this, "no more data to load from api\t");
					IsLoadingMore = false;
					_loadMoreDataFlag = false;
					return false;
				}
				_monthNumnber--;
				_pageNumber = 1;
				cgf.Clear();
			}
			else
			{
				_pageNumber++;
				((GetUsages)cgf[0]).MoveToUsagesPage(_pageNumber);
			}

			// Fake a view and activity switch to prevent back press while from api until update is done : IsLoadingMore
			IsLoadingMore = true;
			// While IsLoadingMore is true the load methods leave the progress state and content
			// refresh alone.
			await RefreshData();
			IsLoadingMore = false;

			return true;
		}
	}
}
