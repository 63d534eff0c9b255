/*
 * Shows the user's assents as a list of tiles and sends a change of one assent's state to the API.
 * RefreshData fetches the list, and ReloadData turns the stored answer into tiles, placing each
 * related entry directly before the entry it points to. ChangeAssent records a pending change in
 * _assent, _modifyAssent and _assentTile, and SetAssentTask sends it, clears the caches and
 * reports the outcome. When an account code is asked for, SetAccountCode receives it later and
 * either resends the pending change or reloads the list with that code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
	public class MoreAssentsMobileViewModel : BaseViewModel
	{
		private bool _isContentVisible;

		public bool IsContentVisible
		{
			get { return _isContentVisible; }
			set { SetProperty(ref _isContentVisible, value); }
		}

		private bool _mpaItemControlIsVisible = true;

		public bool MPAItemControlIsVisible
		{
			get { return _mpaItemControlIsVisible; }
			set
			{
				SetProperty(ref _mpaItemControlIsVisible, value);
			}
		}

		private bool _noDataVisibility;

		public bool NoDataVisibility
		{
			get { return _noDataVisibility; }
			set { SetProperty(ref _noDataVisibility, value); }
		}

		private ObservableCollection<AssentTile> _assents = new ObservableCollection<AssentTile>();

		public ObservableCollection<AssentTile> Assents
		{
			get { return _assents; }
			set { SetProperty(ref _assents, value); }
		}

		public ICommand AdditionalInformationCommand { get; protected set; }

		/// <summary>
		/// Pending change shared by ChangeAssent, SetAssentTask and SetAccountCode. _modifyAssent
		/// is cleared after a successful send, so an account code that arrives later goes to
		/// RefreshData instead.
		/// </summary>
		private assent _assent;
		private SetAssents _modifyAssent;
		private AssentTile _assentTile;

		/// <summary>
		/// The request list starts empty, so the first RefreshData creates the single GetAssents
		/// request and later refreshes reuse it.
		/// </summary>
		public MoreAssentsMobileViewModel()
		{
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.MORE_TAG;

			AdditionalInformationCommand = new Command(GoToAdditionalInformation);
            NavAvatarButtonIsVisible = false;
		}

        /// <summary>
        /// Shows progress, makes sure the one request exists, and attaches authInfo to it only when
        /// one is given. It then sends the list and builds tiles through ReloadData, which hides
        /// the progress indicator again.
        /// </summary>
        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            if (cgf.Count == 0)
            {
                cgf.Add(new GetAssents(LastUsedProduct.mSecondApiId, getAssentsAPIInWithParams.no, true));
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
            // Reads the answer through LoadData instead of cgf, so back navigation can rebuild the
            // tiles without sending a new request.
            var assenInfo = _apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;

            // Cleared first, so a missing or failed answer leaves an empty list rather than old
            // tiles.
            Assents = new ObservableCollection<AssentTile>();
            var tempAssent = new List<AssentTile>();
            if (assenInfo != null)
            {
                // Cached data is still shown when the latest request reported an error.
                if (assenInfo.ApiDataError.ErrorCode == 0 || assenInfo.ApiDataError.CachedData)
                {
                    if (assenInfo.AssentList == null)
                    {
                        ShowNoData(false);
                    }
                    else
                    {
                        // Working copy: entries placed by the related-pairs loop are removed from
                        // it, so the final loop adds only what is left.
                        var allAssetObjects = new List<assent>(assenInfo.AssentList);

                        var relAssets = allAssetObjects.FindAll(obj => obj.assentRelatedId != null);

                        // A list that exists but is empty shows the no-data panel.
                        ShowNoData(allAssetObjects.Any());

                        // Example: the list A (related id B), B, C gives the tiles A (not up to
                        // date, not parent), then B (up to date, parent), then C (up to date, not
                        // parent).
                        foreach (var assentItem in relAssets)
                        {
                            AddAssent(tempAssent, assentItem, false, false);

                            allAssetObjects.Remove(assentItem);

                            //find asset item
                            var obj = assenInfo.AssentList.Find(_ => _.assentId == assentItem.assentRelatedId);
                            // A related entry whose target isn't in the list keeps its own tile
                            // but gets no parent tile after it.
                            if (obj == null)
                                continue;
                            AddAssent(tempAssent, obj, true, true);
                            allAssetObjects.Remove(obj);
                        }
                        //add rest
                        foreach (var assentItem in allAssetObjects)
                        {
                            AddAssent(tempAssent, assentItem, true, false);
                        }

                        Assents = new ObservableCollection<AssentTile>(tempAssent);
                        // Content becomes visible only on this path, when a list was received.
                        IsContentVisible = true;
                    }
                }
            }

            // Runs on every path, including a null answer, before the progress indicator is
            // hidden.
            ShowError(assenInfo);
            ChangeViewProgressState(false);
		}

		/// <summary>
		/// Maps the tile's IsAssentStateA to status a, otherwise d, and sends it for that assent
		/// id. Being async void, its callers can't await it or catch its exceptions.
		/// </summary>
		public async void ChangeAssent(AssentTile assentTile)
		{
			// Reset before the null check, so a null tile leaves no stale pending change for
			// SetAccountCode.
			_modifyAssent = null;
			_assent = null;

			if (assentTile == null)
            {
				Log.d(this, "assentTile is null");
				return;
			}

			_assentTile = assentTile;

			_assent = new assent { assentId = assentTile.AssentId };

            _assent.assentStatus = assentTile.IsAssentStateA ? transitionsAssentStatus.a.ToString() : transitionsAssentStatus.d.ToString();

			if (_assent.assentStatus == transitionsAssentStatus.a.ToString())
				_analyticsService.TrackAction("Click", "Uprawnienia", $"uprawnienia zgody {_assent.assentName} tak");
			else
				_analyticsService.TrackAction("Click", "Uprawnienia", $"uprawnienia zgody {_assent.assentName} nie");

			// The tile's button stays disabled while the request runs.
			assentTile.IsButtonEnabled = false;
			_modifyAssent = new SetAssents(LastUsedProduct.mSecondApiId, _assent);

			ChangeDataVisibilityState(false);
			ChangeViewProgressState(true);

			var setAssentResult = await SetAssentTask();

			// SetAssentTask returns false on success, so the button stays disabled after a
			// successful change and is enabled again after a failure so the user can retry.
			assentTile.IsButtonEnabled = setAssentResult;

			string value = "twoje konto zgody " + assentTile.AssentName + " " + (assentTile.IsAssentStateA ? "Yes" : "No");

			_analyticsService.TrackAction("Click", "Twoje konto", value);

			ChangeDataVisibilityState(true);
			ChangeViewProgressState(false);
		}

        /// <summary>
        /// Hides the account code tile. With no pending change it reloads the list authorized by
        /// the code; otherwise it attaches the code to the pending SetAssents request and sends it
        /// again.
        /// </summary>
        public override async Task SetAccountCode(string code)
        {
            AccountCodeTileVisibility = false;

            if (_modifyAssent == null || _assentTile == null)
            {
                await RefreshData(code);
            }
            else
            {
                ChangeDataVisibilityState(false);
                ChangeViewProgressState(true);

                _modifyAssent.Authorize(code);

                var setAssentResult = await SetAssentTask();

                _assentTile.IsButtonEnabled = setAssentResult;

                ChangeDataVisibilityState(true);
                ChangeViewProgressState(false);
            }
        }

        /// <summary>
        /// Builds one tile with the enable and disable labels taken from the assent's transitions,
        /// or empty labels when it has none. Tiles with an empty or null name are not added.
        /// </summary>
        private void AddAssent(List<AssentTile> tempAssent, assent assent, bool isUpToDate, bool isParent)
        {
            string assentStateUnable = assent.transitions != null
                ? GetAssentStateText(transitionsAssentStatus.a, assent.transitions.ToList()).FirstLetterToUpper()
                : string.Empty;

            string assentStateDisable = assent.transitions != null
                ? GetAssentStateText(transitionsAssentStatus.d, assent.transitions.ToList()).FirstLetterToUpper()
                : string.Empty;

            var tmp = new AssentTile(
                assent.assentId, assent.assentName,
                assent.assentShortDesc.StripHTML(), assent.assentStatus,
                assentStateUnable, assentStateDisable, this, isUpToDate, isParent
            );

            if (!string.IsNullOrEmpty(tmp.AssentName))
            {
                tempAssent.Add(tmp);
            }
        }

        /// <summary>
        /// Returns the transDesc of the last transition whose status equals assentState, or an
        /// empty string when none matches.
        /// </summary>
        private string GetAssentStateText(transitionsAssentStatus assentState, IEnumerable<transitions> transitionList)
        {
            var resultText = string.Empty;

            foreach (var trans in transitionList.Where(t => assentState.Equals(t.assentStatus)))
            {
                resultText = trans.transDesc;
            }

            return resultText;
        }
        
        /// <summary>
        /// Passing false, for a missing or empty list, shows the no-data panel.
        /// </summary>
        private void ShowNoData(bool isNotEmpty)
        {
            NoDataVisibility = isNotEmpty == false;
        }
        
        private void ChangeDataVisibilityState(bool isVisible)
        {
            MPAItemControlIsVisible = isVisible;
            IsContentVisible = isVisible;
        }

        /// <summary>
        /// Updates every tile with the matching id in place and disables its button, without
        /// reloading the list.
        /// </summary>
        private void ChangeDataAfterOk(string assentId, string assentStatus)
        {
            foreach (var assent in Assents.Where(assent => assent.AssentId.Equals(assentId)))
            {
                assent.HasBaseAssentState = assentStatus.Equals(transitionsAssentStatus.a.ToString());
                assent.IsButtonEnabled = false;
            }
        }

        /// <summary>
        /// Sends the pending change and returns true on failure and false on success. The caches
        /// are invalidated whatever the outcome, so the next load fetches fresh data.
        /// </summary>
        private async Task<bool> SetAssentTask()
        {
            _modifyAssent = await _apiInterface.GetData(_modifyAssent) as SetAssents;

            await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_ASSENTS);
            await _apiInterface.InvalidateCache(ApiDataTypes.M_SET_ASSENTS);
            await _apiInterface.InvalidateJsonCache(GlobalSettings.JsonApiOdeVerifyPartensOffers);

            // On success the tiles are updated locally, and the pending request is dropped so a
            // later code doesn't resend it.
            if (_modifyAssent.ApiDataError.ErrorCode == 0)
            {
                await DisplayAlert(Str.EAssentProcesFinishOK.Value(), null);

                ChangeDataAfterOk(_assent.assentId, _assent.assentStatus);

                _modifyAssent = null;
                return false;
            }

            ShowError(_modifyAssent, false);

            // When an account code is expected, the error is hidden and the question is shown. The
            // flow continues in SetAccountCode with _modifyAssent still set.
            if (_pendingCodeAccountQuestion)
            {
                HideError();
                await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
            }
            else if (ErrorVisibility && ErrorData != null)
            {
                HideError();
                // Auth code errors produce no alert, because the account code flow handles them.
                if (!(_modifyAssent?.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || _modifyAssent?.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE))
                {
                    await DisplayAlert(ErrorData.Content, ErrorData.Title);
                }
            }

            return true;
        }

        /// <summary>
        /// Coming back from the account code tile only hides the error and clears the flag. Back
        /// navigation rebuilds from the loaded answer, and any other arrival sends a fresh request.
        /// </summary>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            if (IsFromAccountCodeTile)
            {
                HideError();
                IsFromAccountCodeTile = false;
                return;
            }

            if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                await RefreshData();
            }
        }

        /// <summary>
        /// Records the click before opening the additional information page.
        /// </summary>
        internal async void GoToAdditionalInformation()
        {
            _analyticsService.TrackAction("Click", "Twoje konto", "twoje konto zgody");
            await NavigationService.NavigateAsync<AssentsAdditionalInfoMobilePage>();
        }
    }
}
