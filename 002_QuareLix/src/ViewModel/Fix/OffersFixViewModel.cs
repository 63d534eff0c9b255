/*
 * Shows one fixed, locally built offer card rather than offers fetched from the API. RefreshData
 * only turns on progress and calls ReloadData. ReloadData builds the offer from wording strings
 * and copies its name, info and date text into the bound Title, Desc and OfferDateDesc properties.
 * It then runs the alert and survey checks and hides progress. A separate command opens the
 * offer's own page.
 */
using System.Threading.Tasks;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.Utils;
using QuareLix.View.Sys.OffersPages;
using QuareLix.ViewModel.System.OffersViewModels;
using PCLStorage;
using Xamarin.Forms;
using System.Windows.Input;

namespace QuareLix.ViewModel.Fix
{
    public class OffersFixViewModel : BaseMainViewModel
    {
        private string _title = string.Empty;
        private string _desc = string.Empty;
        private string _offerDateDesc = string.Empty;

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }
        public string Desc
        {
            get { return _desc; }
            set { SetProperty(ref _desc, value); }
        }
        public string OfferDateDesc
        {
            get { return _offerDateDesc; }
            set { SetProperty(ref _offerDateDesc, value); }
        }

        public ICommand GoSrodyZOrangeCommand { get; protected set; }

        /// <summary>
        /// Konstruktor domyślny.
        /// </summary>
        public OffersFixViewModel()
        {
            // Tag that marks this view as the offers section in the base main view model.
            _defaultPageTag = GlobalSettings.OFFER_TAG;
            // Navigates without a bundle, so the target page gets no parameters from here.
            GoSrodyZOrangeCommand = new Command(async () => await NavigationService.NavigateAsync<SrodyZOrangeOfferPage>(null, false, true));
        }

        /// <summary>
        /// Trigger on appearing event
        /// </summary>
        /// <param name="navigationInParams"></param>
        /// <returns></returns>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            await RefreshData();
        }

        /// <summary>
        /// Refresh current product data
        /// </summary>
        /// <param name="authInfo"></param>
        public override async Task RefreshData(string authInfo = null)
        {
            // Awaiting a completed task keeps the method async even though no request is made.
            await Task.FromResult(false);

            ChangeViewProgressState(true);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // The card is rebuilt on every reload, and its text is read again from the wording
            // source each time.
            AddSrodyZOrange();

            await CheckAlertsAsync();
            await ShowSurvey();

            ChangeViewProgressState(false);
        }

        private void AddSrodyZOrange()
        {
            AppObjectOfferProduct offer = new AppObjectOfferProduct()
            {
                mOfferBannerType = "URL",
                OfferInfo = WordingExtension.Value(Str.SZOODescription),
                OfferName = WordingExtension.Value(Str.SZOOTitle),
                mIsSrodaZOrange = true,
                mIsVoucher = true,
                mIsOrange = false,
                OfferId = -1,
                OfferDetails1 = WordingExtension.Value(Str.SZOODetails),
            };

            // Other platforms leave mOfferBanner unset, so no banner image name is given there.
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                offer.mOfferBanner = "SrodyZOrangeBanner.png";
            }

            AddOfferTile(offer);
        }


        /// <summary>
        /// Only the name, info and date description reach the view; the other fields set on the
        /// offer object are not read here.
        /// </summary>
        private void AddOfferTile(AppObjectOfferProduct offer)
        {
            Title = offer.OfferName;
            Desc = offer.OfferInfo;
            // Built from the offer's start and end dates, which AddSrodyZOrange does not set.
            OfferDateDesc = OffersMainViewModel.GetOfferDateDescription(offer.mStartDate, offer.mEndDate);
        }
    }
}
