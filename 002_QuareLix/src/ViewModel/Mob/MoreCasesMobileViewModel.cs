/*
 * Lists the user's cases as tiles, largest mDateForSorting first, and opens a case's details when
 * a tile is tapped. OnAppearing chooses between sending the request again and rebuilding from the
 * answer already held in cgf. RefreshData sends the single GetCases request, authorized with an
 * account code when one is given, and ReloadData turns its answer into SecondTitleMobile tiles.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob;

namespace QuareLix.ViewModel.Mob
{
	public class MoreCasesMobileViewModel : BaseViewModel
	{
        #region FIELDS

        private bool _noDataVisibility;
        #endregion

        #region PROPERTIES

        public bool NoDataVisibility
        {
            get { return _noDataVisibility; }
            set { SetProperty(ref _noDataVisibility, value); }
        }

        private ObservableCollection<SecondTitleMobile> _cases = new ObservableCollection<SecondTitleMobile>();

        public ObservableCollection<SecondTitleMobile> Cases
        {
            get { return _cases; }
            set { SetProperty(ref _cases, value); }
        }
        #endregion

        /// <summary>
        /// The request list starts empty, so the first RefreshData creates the GetCases request.
        /// </summary>
        public MoreCasesMobileViewModel()
		{
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.MORE_TAG;
            NavAvatarButtonIsVisible = false;
        }

        /// <summary>
        /// Coming back from the account code tile skips loading, and back navigation rebuilds the
        /// tiles without a new request.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);

            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

			if (IsBack)
			{
				await ReloadData();
				return;
			}

			await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // Built once and reused; an account code is attached to this first request only.
            if (cgf.Count == 0)
            {
                cgf.Add(new GetCases(LastUsedProduct.mSecondApiId));
            }

            if (authInfo != null)
            {
                cgf[0].Authorize(authInfo);
            }

            cgf = await _apiInterface.GetData(cgf);
            await ReloadData();
        }

		public override async Task ReloadData()
        {
            await Task.FromResult(false);
            // Its own request's answer: a case's details page, which asks for one case, leaves
            // that case in the session's slot of this type.
            var casesData = cgf.FirstOrDefault() as GetCases;
            var tempCases = new List<SecondTitleMobile>();

            Cases = new ObservableCollection<SecondTitleMobile>();

            if (casesData != null)
			{
                // Cached data is still shown when the latest request reported an error.
                if (casesData.ApiDataError.ErrorCode == 0 || casesData.ApiDataError.CachedData)
				{
                    if (casesData.Cases == null)
					{
						ShowNoData(false);
					}
					else
					{
                        ShowNoData(casesData.Cases.Any());

                        // Sorted by mDateForSorting in descending order, so the largest value
                        // comes first.
                        var listSorted = casesData.Cases.OrderByDescending(y => y.mDateForSorting);

                        tempCases.AddRange(listSorted.Select(x => new SecondTitleMobile(x)));
                    }

                    // Reached also when Cases is null, giving an empty list. After an error the
                    // list stays empty from the earlier reset.
                    Cases = new ObservableCollection<SecondTitleMobile>(tempCases);
                }
			}

			ShowError(casesData);
			ChangeViewProgressState(false);
		}

        private void ShowNoData(bool isNotEmpty)
        {
            NoDataVisibility = isNotEmpty == false;
        }
		
        /// <summary>
        /// Ignores any sender that isn't a SecondTitleMobile, otherwise opens the details page with
        /// that tile's case in a CaseBundle.
        /// </summary>
        public async void TileTapped(object sender)
        {
            var tmp = sender as SecondTitleMobile;

            if (tmp == null)
            {
                return;
            }

            await NavigationService.NavigateAsync<CaseDetailsMobilePage>(new CaseBundle(tmp.CaseItem));
        }
	}
}
