/*
 * Shows one offer handed over from the offer page and lets the user call or return to the main
 * screen. Prepare stores the HoDOffer from a HoDOfferBundle, and on first display OnAppearing
 * fills the title, the description, the call button's visibility and the reject button's text from
 * it. The call command opens the contact page, and the next-time command returns to HoDPageFix.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class HoDServiceOfferResultPageFixViewModel : BaseViewModel
    {
        private string _Title = string.Empty;

        public string Title
        {
            get => _Title;
            set => SetProperty(ref _Title, value);
        }

        private string _Description = string.Empty;

        public string Description
        {
            get => _Description;
            set => SetProperty(ref _Description, value);
        }

        private bool _ButtonCall = false;

        public ICommand bHoDServiceOfferCallCommand { get; protected set; }

        public ICommand bHoDServiceOfferNextTimeCommand { get; protected set; }

        /// <summary>
        /// Bound visibility of the call button; it is true only when the offer names a technology.
        /// </summary>
        public bool bButtonCall
        {
            get => _ButtonCall;
            set => SetProperty(ref _ButtonCall, value);
        }

        private HoDOffer _hodOffer = null;

        private string mRejectBtnText = null;
        public string bRejectBtnText
        {
            get => mRejectBtnText;
            set => SetProperty(ref mRejectBtnText, value);
        }

        public HoDServiceOfferResultPageFixViewModel()
        {
            cgf = new global::System.Collections.Generic.List<DataModel.Api.ApiBaseObject>();
            _defaultPageTag = GlobalSettings.HOD_TAG_FIX;

            bHoDServiceOfferCallCommand = new Command(async () =>
                await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(true)));

            bHoDServiceOfferNextTimeCommand = new Command(() => Close());
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Bundles of other types are ignored, leaving _hodOffer unchanged.
            if (!(bundle is HoDOfferBundle navB)) return;
            _hodOffer = navB.Offer;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // The offer's fields are copied only on first display, not when the page is reached
            // again by back navigation.
            if (IsBack == false)
            {
                Title = _hodOffer.offerTitle;
                Description = _hodOffer.offerDesc;
                // Both values depend on offerTechnology. For example, a null technology gives
                // bButtonCall false and the PageHodOfferResultBtnClose label, while any non-null
                // value shows the call button and the PageHodOfferResultBtnReject label.
                bButtonCall = _hodOffer.offerTechnology != null;
                bRejectBtnText = _hodOffer.offerTechnology == null ? Str.PageHodOfferResultBtnClose.Value() : Str.PageHodOfferResultBtnReject.Value();
            }
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);
            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // Nothing is loaded; this only hides the progress that RefreshData turned on.
            await Task.FromResult(false);
            ChangeViewProgressState(false);
        }

        private async Task CallAndOrder()
        {
            if (DependencyService.Get<IPermissionManager>() == null)
            {
                await CallInternal();
            }
            else
            {
                (App.RootPage?.Detail?.CurrentPage as BaseContentPage)?.ShowSnackBar(Str.MiscErrorPermissionCall.Value());
            }
        }

        private async Task CallInternal()
        {
            // The callback given to the alert dials the HODOfferCallNumber text and then returns
            // to the main screen.
            await DisplayAlertTwoButtons(Str.PaidCallWarning.Value(), Str.OK.Value(), Str.CANCEL.Value(), () =>
            {
                DependencyService.Get<IDialer>().Dial(Str.HODOfferCallNumber.Value());
                Close();
            });
        }

        private void Close()
        {
            App.ShowMainScreen<HoDPageFix>();
        }
    }
}
