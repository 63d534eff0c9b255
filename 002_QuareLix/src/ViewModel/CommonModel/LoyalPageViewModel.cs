/*
 * Lets the user pick a legal form from a list fetched for the last used product, saves it to the
 * customer's contract, and then moves on to the offers page or the avatar page. The constructor
 * puts one legal form request into _getData. RefreshData sends that request, and ReloadData turns
 * the cached response into LegalForms, which the popup then lists. Picking an entry stores its Id,
 * and Next builds a SetContractData request from the cached contract data and sends it. When a
 * code arrives through SetAccountCode, _modifyRequest decides where it goes: with no pending
 * change it refreshes the legal forms, otherwise it resumes the contract change.
 */
using QuareLix.Controls;
using QuareLix.Controls.ListPopUp;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Model.Tiles;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.OfferPages;
using App = QuareLix.App;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Navigation.Bundle;
using QuareLix.View.Sys.MOPages;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
    /// <summary>
    /// Loyal page view model.
    /// </summary>
    public class LoyalPageViewModel : BaseViewModel
	{
        private FakeDropdownBindingContext _legalFormMethodDropDownCtx;
        private ObservableCollection<LegalForm> _legalForms;
        private bool _isButtonEnabled;
        /// <summary>
        /// Set only by Prepare from a bool bundle; true sends Next to the offers page and Cancel to
        /// the dashboard, while false sends Next to the avatar page and Cancel back.
        /// </summary>
        private bool _isOffer;
        /// <summary>
        /// Pending contract change; null means no change is in flight, so an incoming code goes to
        /// the legal form refresh instead.
        /// </summary>
        private SetContractData _modifyRequest;

        #region binding values

        public FakeDropdownBindingContext LegalFormDropDownCtx
        {
            get { return _legalFormMethodDropDownCtx; }
            set { SetProperty(ref _legalFormMethodDropDownCtx, value); }
        }

        public ObservableCollection<LegalForm> LegalForms
        {
            get { return _legalForms; }
            set { SetProperty(ref _legalForms, value); }
        }

        /// <summary>
        /// Id of the chosen legal form, written by OnSelectLegalFormSelected; as a plain
        /// auto-property it raises no change notification.
        /// </summary>
        public string SelectedLegalForm
        {
            get;
            set;
        }

        /// <summary>
        /// The Next command does not read this flag; LoyalNextButtonTapped checks SelectedLegalForm
        /// on its own.
        /// </summary>
        public bool IsButtonEnabled
        {
            get
            {
                return _isButtonEnabled;
            }

            set
            {
                SetProperty(ref _isButtonEnabled, value);
            }
        }

        #endregion

        #region commands

        public ICommand LoyalNextButtonCommand { get; protected set; }
        public ICommand LoyalCancelButtonCommand { get; protected set; }

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuareLix.ViewModel.CommonModel.LoyalPageViewModel"/> class.
        /// </summary>
        public LoyalPageViewModel()
        {
            // Passing null makes each Next tap build a fresh request instead of re-authorizing a
            // pending one.
            LoyalNextButtonCommand = new Command(() =>
            {
                LoyalNextButtonTapped(null);
            });
            LoyalCancelButtonCommand = new Command(LoyalCancelButtonTapped);
            // Starts with the prompt text in the secondary theme colour; a selection replaces both
            // the text and the colour.
            LegalFormDropDownCtx = new FakeDropdownBindingContext
            {
                Text = Str.LoyalPageChoose.Value(),
                TextColor = Common.GetResources<Color>("ColorThemeSecondary"),
                FakeDropCommand = new Command(OnSelectLegalFormPressed),
                DisplayBottomLine = true
            };
            // RefreshData authorizes _getData[0], so the legal form request must stay at index 0.
            _getData = new List<ApiBaseObject>
            {
                new GetLegalForm(LastUsedProduct.mSecondApiId)
            };
        }

        /// <summary>
        /// Prepares the view model with the specified bundle.
        /// </summary>
        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type leaves _isOffer unchanged, which is false by default.
            if (!(bundle is DataBundle<bool> boolBundle))
            {
                return;
            }
            _isOffer = boolBundle.Data;
        }

        /// <summary>
        /// Continues the pending request with the given authorization code.
        /// </summary>
        /// <param name="code">Authorization code.</param>
        public override async Task SetAccountCode(string code)
        {
            if (_modifyRequest == null)
            {
                await RefreshData(code);
            }
            else
            {
                LoyalNextButtonTapped(code);
            }
        }

        private async void LoyalNextButtonTapped(string authInfo)
        {
            // With no selection the tap does nothing and no progress indicator is shown.
            if (!string.IsNullOrEmpty(SelectedLegalForm))
            {
                ChangeViewProgressState(true);
                var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
                if (contractData != null && contractData.Customer != null)
                {
                    // The request is built on each Next tap. On a retry after an authorization prompt,
                    // the same request object is authorized and sent again instead of being
                    // rebuilt.
                    if (_modifyRequest == null || authInfo == null)
                    {
                        _modifyRequest = new SetContractData(LastUsedProduct.mSecondApiId, SelectedLegalForm,
                            contractData.Customer.segment, contractData.Customer.customerId);
                    }
                    else if (authInfo != null)
                    {
                        _modifyRequest.Authorize(authInfo);
                    }

                    var response = await _apiInterface.GetData(_modifyRequest);
                    _modifyRequest = response as SetContractData;
                    // A response that is not a SetContractData leaves _modifyRequest null, and
                    // ShowError receives null. A non-zero error code keeps the response as the
                    // pending request, so a later code re-authorizes and resends that same object.
                    if (_modifyRequest == null || _modifyRequest.ApiDataError.ErrorCode != 0)
                    {
                        ShowError(_modifyRequest);
                    }
                    else
                    {
                        // The cached contract data is dropped and loaded again so that later pages
                        // read the updated legal form.
                        await _apiInterface.InvalidateCache(new[] { ApiDataTypes.M_GET_CONTRACT_DATA });
                        await _apiInterface.GetData(new GetContractData(LastUsedProduct.mSecondApiId));
                        if (_isOffer)
                        {
                            await NavigationService.NavigateAsync<OffersMainPage>(null, false, true);
                        }
                        else
                        {
                            await NavigationService.NavigateAsync<AvatarPage>(null, false, true);
                        }
                        RemovePreviousPageFromNavigationStack();
                    }
                }
                // Runs after an error, after success and when contract data or its customer is
                // missing.
                ChangeViewProgressState(false);
            }
        }

        /// <summary>
        /// Cancel button tapped.
        /// </summary>
        private async void LoyalCancelButtonTapped()
        {
            // In offer mode Cancel behaves like the hardware back button and opens the dashboard.
            if(_isOffer)
            {
                HardwareButtons_BackPressed();
            }
            else 
            {
                await GoBack();
            }
        }

        /// <summary>
        /// Hardwares the buttons_ back pressed.
        /// </summary>
        /// <returns><c>true</c>, if buttons_ back pressed was hardwared, <c>false</c> otherwise.</returns>
        public override bool HardwareButtons_BackPressed()
        {
            // Returning true marks the back press as handled after switching to the dashboard.
            App.ShowMainScreen<DashboardPage>();
            return true;
        }

        /// <inheritdoc />
        /// <summary>
        /// Raises the appearing event.
        /// </summary>
        /// <returns>The appearing.</returns>
        /// <param name="navigationInParams">Navigation parameters.</param>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // After the account code tile, only the flag is reset. Back navigation rebuilds the
            // list from already loaded data without a request, and any other appearance fetches
            // from the server.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
            }
            else if (IsBack)
            {
                await ReloadData();
            }
            else
            {
                await RefreshData();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            if (authInfo != null)
            {
                _getData[0].Authorize(authInfo);
            }
            // The returned list replaces _getData, so a later authorized refresh works on the
            // response objects.
            _getData = await _apiInterface.GetData(_getData);

            // Clearing the pending change routes the next SetAccountCode to the legal form refresh
            // rather than to a contract resend.
            _modifyRequest = null;

            await ReloadData();
        }

        /// <summary>
        /// Reloads the legal forms from the loaded data.
        /// </summary>
        public override async Task ReloadData()
        {
            // A new collection is assigned on every reload, so old entries are discarded and
            // bindings see the replacement.
            LegalForms = new ObservableCollection<LegalForm>();

            var getLegalForm = _apiInterface.LoadData(ApiDataTypes.M_GET_LEGAL_FORM) as GetLegalForm;

            if (getLegalForm != null)
            {
                // Entries are kept when the call succeeded or when cached data exists despite an
                // error code.
                if (getLegalForm.ApiDataError.ErrorCode == 0 || getLegalForm.ApiDataError.CachedData)
                {
                    foreach (var legalForm in getLegalForm.LegalForms)
                    {
                        LegalForms.Add(new LegalForm(legalForm.legalFormId, legalForm.legalFormName));
                    }
                }
            }

            // Called on every reload, even when getLegalForm is null.
            ShowError(getLegalForm);

            ChangeViewProgressState(false);
        }

        private async void OnSelectLegalFormPressed(object element)
        {
            var popup = new ListPopUp();
            // The popup shows each LegalForm by its Value and passes the chosen item on; the index
            // argument is ignored.
            popup.Init(Str.LoyalPageChoose.Value(), LegalForms, (v) => v.Value,
                (i, v) => OnSelectLegalFormSelected(v), this);
            await NavigationService.PushPopupAsync(popup);
        }

        private void OnSelectLegalFormSelected(LegalForm element)
        {
            // A null choice changes neither the selection nor the button state.
            if (element == null)
            {
                return;
            }


            SelectedLegalForm = element.Id;
            IsButtonEnabled =  !string.IsNullOrEmpty(SelectedLegalForm);
            LegalFormDropDownCtx.Text = element.Value;
            // Switching to the primary theme colour marks the dropdown as filled, in contrast to
            // the secondary-coloured prompt.
            LegalFormDropDownCtx.TextColor = Common.GetResources<Color>("ColorThemePrimary");
        }



    
    }
}
