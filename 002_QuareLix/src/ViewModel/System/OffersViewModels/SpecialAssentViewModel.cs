/*
 * Shows a pending consent as a custom popup and sends the user's answer back to the API.
 * ShowSpecialAssentPopup checks the assents loaded by the API layer and counts calls in an
 * AppSetting, opening the popup only on certain counts. The popup's view model keeps the assent
 * and the parent view model, whose progress state and snack bar report the outcome. Both buttons
 * close the popup first and then send agree or disagree through SetAssentStatus.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Model;
using QuareLix.Utils;
using QuareLix.ViewModel.System;
using QuareLix.Services;
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.View.Mob.OfferPages;
using Xamarin.Forms;
using System.Windows.Input;
using System.Threading.Tasks;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    public class SpecialAssentViewModel : BaseViewModel
    {
        private BaseViewModel _parentViewModel;
        private assent _specialAssent;

        public string AssentTitle
        {
            get { return _assentTitle; }
            set { SetProperty(ref _assentTitle, value); }
        }

        public string AssentDesc
        {
            get { return _assentDesc; }
            set { SetProperty(ref _assentDesc, value); }
        }

        public ICommand LeftButtonCommand { get; protected set; }

        public ICommand RightButtonCommand { get; protected set; }

        private string _assentTitle = string.Empty;
        private string _assentDesc = string.Empty;

        /// <summary>
        /// Title and description come straight from the assent; the left button disagrees and the
        /// right one agrees.
        /// </summary>
        public SpecialAssentViewModel(BaseViewModel parentViewModel, assent specialAssent)
        {
            _parentViewModel = parentViewModel;
            _specialAssent = specialAssent;
            this.AssentTitle = _specialAssent.assentName;
            this.AssentDesc = _specialAssent.assentShortDesc;
            LeftButtonCommand = new Command(this.DisagreeAssent);
            RightButtonCommand = new Command(this.AgreeAssent);
        }

        /// <summary>
        /// Returns true only when it showed the popup; false when no pending assent exists or the
        /// count does not match.
        /// </summary>
        public static async Task<bool> ShowSpecialAssentPopup(IApiInterface apiInterface, BaseViewModel parentViewModel, AppSetting specialAssentCount)
        {
            var assents = apiInterface.LoadData(ApiDataTypes.M_GET_ASSENTS) as GetAssents;
            if (assents?.NotAccepted4016Assent != null)
            {
                // Counting stops once the stored value passes 10: a stored 10 is saved as 11
                // without a popup, and after that nothing is saved again.
                var assentCount = (int)specialAssentCount;
                if (assentCount <= 10)
                {
                    specialAssentCount.Save(assentCount + 1);
                    // The setting is read again after saving. A stored 2 saved as 3 shows the
                    // popup, and a stored 9 saved as 10 shows it again; other counts pass
                    // silently.
                    if (((int)specialAssentCount) == 3 || ((int)specialAssentCount) == 10)
                    {
                        await parentViewModel.DisplayCustomPopUp(new SpecialAssentView(new SpecialAssentViewModel(parentViewModel, assents.NotAccepted4016Assent)));
                        return true;
                    }
                }
            }

            return false;
        }

        private async void AgreeAssent()
        {
            // Closed before the request, so the progress state and the result appear on the parent
            // with the popup already gone.
            this.ClosePopup?.Invoke();
            await this.SetAssentStatus(true);
        }

        private async Task SetAssentStatus(bool isAgree)
        {
            _parentViewModel?.ChangeViewProgressState(true);
            // Only the id and the new status are sent; the status is member a when agreeing and d
            // otherwise.
            var assents = new assent()
            {
                assentId = _specialAssent.assentId,
            };
            assents.assentStatus = isAgree ? transitionsAssentStatus.a.ToString() : transitionsAssentStatus.d.ToString();
            var queryAssentResponse = new SetAssents(LastUsedProduct.mSecondApiId, assents);
            queryAssentResponse = (await _apiInterface.GetData(queryAssentResponse)) as SetAssents;
            // An error code of 0 counts as success.
            if (queryAssentResponse.ApiDataError.ErrorCode == 0)
            {
                // The assents cache is cleared and the list is fetched again, so the data the
                // popup check reads is reloaded after the change.
                await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_ASSENTS);
                await _apiInterface.GetData(new GetAssents(LastUsedProduct.mSecondApiId, getAssentsAPIInWithParams.no, true));
                _parentViewModel?.ShowSnackBar(Str.EAssentProcesFinishOK.Value(), null, null, 4000);
            }
            else
            {
                // On failure, the snack bar offers a retry that calls this method again with the
                // same choice.
                _parentViewModel?.ShowSnackBar(Str.UnknowError.Value(), new Command(async () =>
                {
                    await this.SetAssentStatus(isAgree);
                }), Str.TryAgain.Value(), 4000);
            }

            // Progress is switched off on both the success and the error path.
            _parentViewModel?.ChangeViewProgressState(false);
        }

        private async void DisagreeAssent()
        {
            this.ClosePopup?.Invoke();
            await this.SetAssentStatus(false);
        }
    }
}
