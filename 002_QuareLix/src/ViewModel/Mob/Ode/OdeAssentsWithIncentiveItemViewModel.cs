/*
 * Steps the user through a list of assents one at a time; the list arrives through Prepare.
 * OnAppearing resets the position to -1, and GoToNextAssent then advances it and copies the
 * current assent's fields into the bound properties. ContinueCommand and SetAccountCode send the
 * current assent as a SetAssents request, authorized when an account code is supplied. SkipCommand
 * moves past optional assents, and refusing a required one ends the flow. Before navigating back,
 * OffersMainViewModel.AdditionalParameter is set to true when the flow finished or the shown
 * assent was optional, and to false when a required assent was refused.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob.Ode
{
    public class OdeAssentsWithIncentiveItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Position in _assentList. -1 means nothing is shown yet, so the first GoToNextAssent call
        /// moves it to 0.
        /// </summary>
        private int CurrentAssentIdx = -1;
        private bool _assentRequired = false;
        private string _assentTitle = String.Empty;
        private string _assentDesc = String.Empty;
        private string _pinImage = String.Empty;

        public string AssentTitle
        {
            get => _assentTitle;
            set
            {
                SetProperty(ref _assentTitle, value);
            }
        }

        public string AssentDesc
        {
            get => _assentDesc;
            set
            {
                SetProperty(ref _assentDesc, value);
            }
        }

        public bool AssentRequired
        {
            get => _assentRequired;
            set
            {
                SetProperty(ref _assentRequired, value);
            }
        }

        public string PinImage
        {
            get => _pinImage;
            set
            {
                SetProperty(ref _pinImage, value);
            }
        }

        private string _textKindButton = String.Empty;
        public string TextKindButton
        {
            get => _textKindButton;
            set
            {
                SetProperty(ref _textKindButton, value);
            }
        }

        /// <summary>
        /// OdeAssentsWithIncentiveViewModel passes this list ordered with required assents first.
        /// </summary>
        private List<OdeAssent> _assentList;

        /// <summary>
        /// Kept after a failed request so that a later call, such as SetAccountCode with a code,
        /// authorizes and resends the same object. It is cleared after a successful send or a skip,
        /// so the next assent builds its own request.
        /// </summary>
        private SetAssents _modifyAssent;

        public ICommand SkipCommand { get; protected set;}

        public ICommand ContinueCommand { get; protected set;}

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type is ignored, and the previous list is kept.
            if (!(bundle is DataBundle<List<OdeAssent>> assentsBundle)) return;
            _assentList = assentsBundle.Data;
        }

        public OdeAssentsWithIncentiveItemViewModel()
        {
            _defaultPageTag = GlobalSettings.OFFER_TAG;
            _dataUrlsList = new List<ApiBaseObject>();

            // A skip sends no auth info. ContinueWithAssents then decides between moving on and
            // leaving, based on AssentRequired.
            SkipCommand = new Command(async () =>
            {
                await ContinueWithAssents(null, true);
            });

            ContinueCommand = new Command(async () =>
            {
                await ContinueWithAssents();
            });
        }

        /// <summary>
        /// Receives the code entered on the account code tile. It hides the tile and resubmits the
        /// current assent with the request authorized by that code.
        /// </summary>
        public override async Task SetAccountCode(string code)
        {
            AccountCodeTileVisibility = false;
            await ContinueWithAssents(code);
        }

        /// <summary>
        /// Without skip, an assent that has an API source is sent. An API error keeps the user on
        /// the same assent; otherwise the flow advances. With skip, an optional assent is dropped
        /// and the flow advances, while a required one ends the flow with false. Once no assent is
        /// left, the flow ends with true.
        /// </summary>
        internal async Task ContinueWithAssents(string authInfo = null, bool skip = false)
        {
            if (!skip)
            {
                if (CurrentAssent.ApiAssentSource != null)
                {
                    _analyticsService.TrackAction(
                        "Click",
                        "Oferta",
                        string.Format("oferta zgody {0} tak",
                            CurrentAssent.AssentName));

                    if (_modifyAssent == null)
                    {
                        _modifyAssent = new SetAssents(LastUsedProduct.mSecondApiId, CurrentAssent.ApiAssentSource);
                    }

                    // A code from SetAccountCode authorizes the request. A plain Continue calls
                    // UnAuthorize on it instead.
                    if (authInfo != null)
                    {
                        _modifyAssent.Authorize(authInfo);
                    }
                    else
                    {
                        _modifyAssent.UnAuthorize();
                    }

                    // True means the API reported an error, which is already shown. Returning here
                    // keeps the current index and _modifyAssent for a retry.
                    if (await SetAssentTask(_modifyAssent))
                    {
                        return;
                    }

                    _modifyAssent = null;
                }
            }
            else if (skip && !AssentRequired)
            {
                //We skip only not required assents
                _modifyAssent = null;
                if (CurrentAssent != null)
                {
                    _analyticsService.TrackAction(
                        "Click",
                        "Oferta",
                        string.Format("oferta zgody {0} nie", CurrentAssent.AssentName));
                }
            }
            else if (skip && AssentRequired)
            {
                // Refusing a required assent aborts the whole flow and reports false.
                OffersMainViewModel.AdditionalParameter = false;
                await RemovePreviousPageFromNavigationStackAndGoBack();
                return;
            }

            //Go to next assent if exists any
            if (!GoToNextAssent())
            {
                // The last assent has been passed, so the flow reports true and leaves.
                OffersMainViewModel.AdditionalParameter = true;
                await RemovePreviousPageFromNavigationStackAndGoBack();
            }
        }

        /// <summary>
        /// Returns true only when the API answer has a non-zero ErrorCode. It returns false when
        /// there is no current assent or the send succeeded, so a caller's true result means "stay
        /// here".
        /// </summary>
        private async Task<bool> SetAssentTask(SetAssents setAssent)
        {
            if (CurrentAssent == null)
            {
                return false;
            }

            ChangeViewProgressState(true);
            // The status is written on the shared source object before the request and stays set
            // even if the request fails.
            CurrentAssent.ApiAssentSource.assentStatus = "a";
            var temp = await _apiInterface.GetData(setAssent);
            SetAssents modifyAssent = temp as SetAssents;

            // Both assent caches are dropped whatever the result, so the next read of assents
            // reloads from the API.
            await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_ASSENTS);
            await _apiInterface.InvalidateCache(ApiDataTypes.M_SET_ASSENTS);
            
            if (modifyAssent.ApiDataError.ErrorCode != 0)
            {
                ShowError(modifyAssent, true);
                ChangeViewProgressState(false);
                return true;
            }
            
            //Invalidate verification data
            await _apiInterface.InvalidateJsonCache(GlobalSettings.JsonApiOdeVerifyPartensOffers);
            ChangeViewProgressState(false);

            return false;
        }

        #region NextPreviousAssents
        /// <summary>
        /// Returns the assent at CurrentAssentIdx, or null when the list is null or empty, or when
        /// the index is at or past Count.
        /// </summary>
        private QuareLix.Tiles.OdeAssent CurrentAssent
        {
            get
            {
                if (_assentList != null && _assentList.Any() && CurrentAssentIdx < _assentList.Count)
                {
                    return _assentList[CurrentAssentIdx];
                }

                return null;
            }
        }

        /// <summary>
        /// Advances only while the index is below the last position and returns false otherwise.
        /// For example, with 3 assents and an index of 2, it returns false and changes nothing.
        /// Button text depends on whether the assent is required: a required one shows a "no agree"
        /// label, an optional one a "skip" label. The view is tracked with the new title. Needs
        /// _assentList to be non-null.
        /// </summary>
        private bool GoToNextAssent()
        {
            if (CurrentAssentIdx < _assentList.Count - 1)
            {
                CurrentAssentIdx++;
            }
            else
            {
                return false;
            }

            ChangeViewProgressState(true);

            if (CurrentAssent != null)
            {
                AssentRequired = CurrentAssent.IsRequired;

                TextKindButton = AssentRequired
                    ? Str.vNoAgreeButtonContent.Value()
                    : Str.vSkipButtonContent.Value();

                AssentDesc = CurrentAssent.AssentDesc;
                AssentTitle = CurrentAssent.AssentTitle;
                PinImage = CurrentAssent.PinImage;
            }
            _analyticsService.TrackView(string.Format("Oferta - zgoda {0}", AssentTitle));
            ChangeViewProgressState(false);
            return true;

        }

        #endregion

        /// <summary>
        /// Mirrors the nav bar button: leaving on a required assent reports false, on an optional
        /// one true. The navigation is started without awaiting, and false is returned.
        /// </summary>
        public override bool HardwareButtons_BackPressed()
        {
            if (AssentRequired)
            {
                OffersMainViewModel.AdditionalParameter = false;
            }
            else
            {
                OffersMainViewModel.AdditionalParameter = true;
            }
            RemovePreviousPageFromNavigationStackAndGoBack();

            return false;
        }

        internal override async Task OnNavBarButtonPressed()
        {
            if (AssentRequired)
            {
                OffersMainViewModel.AdditionalParameter = false;
            }
            else
            {
                OffersMainViewModel.AdditionalParameter = true;
            }
            await RemovePreviousPageFromNavigationStackAndGoBack();
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Coming back from the account code tile keeps the current position, so SetAccountCode
            // can resubmit the same assent.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            // Any other appearance restarts from the first assent.
            CurrentAssentIdx = -1;
            if (_assentList != null)
            {
                GoToNextAssent();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // Nothing is refetched; only the error display is cleared.
            await Task.FromResult(false);
            HideError();
        }
    }
}
