/*
 * Shows the details of one case on a mobile page. Prepare takes the case from the navigation
 * bundle, and OnAppearing calls RefreshData, which fetches data through the shared API interface
 * and then calls ReloadData to build the view. ReloadData turns the case fields into one accent
 * tile with labelled entries and turns the comments from the stored GetCases result into
 * CustomTiles. Progress state and IsContent are raised around this work, so the page switches
 * between loading and content.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace QuareLix.ViewModel.Mob
{
    public class CaseDetailsMobileViewModel : BaseViewModel
    {
        #region Atributes

        private bool _noDataVisibility;
        public bool NoDataVisibility
        {
            get => _noDataVisibility;
            set => SetProperty(ref _noDataVisibility, value, "NoDataVisibility");
        }
        private Case _case;

        /// <summary>
        /// This property is computed, so it raises no change of its own. RefreshData and ReloadData
        /// raise it by name after toggling progress.
        /// </summary>
        public bool IsContent => !ProgressVisibility && AccentTileDescription != null;

        private AccentTileDescItem _accentTile;

        public AccentTileDescItem AccentTileDescription
        {
            get => _accentTile;
            set => SetProperty(ref _accentTile, value, "AccentTileDescription");
        }

        private ObservableCollection<TileBase> _customTiles = new ObservableCollection<TileBase>();

        public ObservableCollection<TileBase> CustomTiles
        {
            get => _customTiles;
            set => SetProperty(ref _customTiles, value, "CustomTiles");
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The request list starts empty and is filled on the first RefreshData, so every later
        /// refresh reuses one GetCases request.
        /// </summary>
        public CaseDetailsMobileViewModel()
        {
            cgf = new List<ApiBaseObject>();
            _defaultPageTag = GlobalSettings.MORE_TAG;
            NavAvatarButtonIsVisible = false;
        }

        #endregion

        #region Xamarin Life Cycle

        /// <summary>
        /// Any bundle that is not a CaseBundle leaves _case as it was, possibly null, and
        /// OnAppearing then skips loading.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            //cast NavigationBundle to CaseBundle 
            CaseBundle caseBundle = bundle as CaseBundle;
            if (caseBundle == null)
                return;

            _case = caseBundle.Case;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // The flag is cleared here, so only this one appearance after the account code tile
            // skips the refresh.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            // RefreshData and ReloadData read _case fields, so nothing loads until Prepare has
            // stored a case.
            if (_case == null)
                return;

            await RefreshData(null);
        }

        #endregion

        #region Refresh & reload

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            OnPropertyChanged("IsContent");

            // The request is built once with the case id current at that moment. Later refreshes
            // reuse it even if _case changes.
            if (cgf.Count == 0)
                cgf.Add(new GetCases(LastUsedProduct.mSecondApiId, _case.mId));

            // Only the first request, the GetCases one, gets the authorization info.
            if (authInfo != null)
                cgf[0].Authorize(authInfo);

            await _apiInterface.GetData(cgf);
            await ReloadData();
        }


        public override async Task ReloadData()
        {
            await Task.FromResult(false);

            var item = new AccentTileDescItem
            {
                AccentTileTitle = Str.vCaseIdMob.Value(),
                AccentTileTitleDesc = _case.mId
            };
            // The name and realization date entries are added only when present. Creation date and
            // state are always added, and dates use day-month-year with 24-hour time.
            if (!string.IsNullOrWhiteSpace(_case.mName))
                item.Entries.Add(new TileBase
                (
                    Str.vCaseNameMob.Value(),
                    StringUtil.FirstLetterToUpper(_case.mName),
                    ""
                ));
            if (_case.mDescription != null || !string.IsNullOrEmpty(_case.mDescription))
                item.Entries.Add(new TileBase
                (
                    Str.vCaseDescriptionMob.Value(),
                    StringUtil.FirstLetterToUpper(_case.mDescription),
                    ""
                ));
            item.Entries.Add(new TileBase
            (
                Str.vCaseCreationDateMob.Value(),
                StringUtil.FirstLetterToUpper(_case.mCreationDate.ToString("dd-MM-yyyy HH:mm")),
                ""
            ));
            if (_case.mRealizationDate.HasValue)
                item.Entries.Add(new TileBase
                (
                    Str.vCaseRealizationDateMob.Value(),
                    StringUtil.FirstLetterToUpper(_case.mRealizationDate.Value.ToString("dd-MM-yyyy HH:mm")),
                    ""
                ));
            item.Entries.Add(new TileBase
            (
                Str.vCaseStateMob.Value(),
                StringUtil.FirstLetterToUpper(_case.mStatus),
                ""
            ));
            AccentTileDescription = item;

            // A fresh collection replaces the old one, so repeated reloads do not stack comment
            // tiles.
            CustomTiles = new ObservableCollection<TileBase>();

            // Comments are shown when the stored GetCases result has error code 0 or is cached
            // data. Otherwise CustomTiles stays empty.
            if (_apiInterface.LoadData(ApiDataTypes.M_GET_CASES) is GetCases comments)
                if (comments.ApiDataError.ErrorCode == 0 || comments.ApiDataError.CachedData)
                    foreach (Comment comment in comments.Comments)
                        CustomTiles.Add(new TileBase
                        (
                            StringUtil.FirstLetterToUpper(comment.mDate),
                            StringUtil.FirstLetterToUpper(comment.mComment),
                            ""
                        ));

            ChangeViewProgressState(false);
            OnPropertyChanged("IsContent");
        }
        private void ShowNoData(bool isNotEmpty)
        {
            NoDataVisibility = !isNotEmpty;
        }
        #endregion
    }
}
