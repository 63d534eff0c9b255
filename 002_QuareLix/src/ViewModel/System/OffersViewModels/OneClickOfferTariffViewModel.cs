/*
 * View model for a one-click tariff offer's detail screen. Prepare takes the offer from an
 * OfferDetailsBundle. OnAppearing then records a view event, shows the fifth hint for
 * tariff-acquisition offers and calls RefreshData. RefreshData loads address data through the API
 * interface and sets the error flag from the special-offers check. Each command reads the prepared
 * offer, so Prepare must supply one before any command runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Enums;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob.OfferPages;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.OffersViewModels
{
	public class OneClickOfferTariffViewModel : BaseViewModel
	{
		/// <summary>
		/// Assigned only through Offer in Prepare; OfferDetails is derived from it.
		/// </summary>
		private OfferTile _offer;
		private bool _isErrorVisible = false;
		private bool _isFifthhHintVisible = false;

		#region "Interface"
		public ICommand ChooseDeviceCommand { get; private set; }
		public ICommand AcceptWithoutDeviceCommand { get; private set; }
		public ICommand NoDiscountOfferCommand { get; private set; }
		public ICommand ContractsPricesCommand { get; private set; }
		public ICommand ContactCommand { get; private set; }
		public ICommand RetryCommand { get; private set; }
		public ICommand GeneralShoppingConditionsCommand { get; private set; }
		#endregion

		#region "Properties"
		public OfferTile Offer
		{
			get { return _offer; }
			private set
			{
				// SetProperty reports true only on a real change, and OfferDetails has no backing
				// field, so its change must be raised here by hand.
				if (SetProperty(ref _offer, value))
				{
					OnPropertyChanged(nameof(OfferDetails));
				}
			}
		}

		/// <summary>
		/// Null until an offer with details has been prepared.
		/// </summary>
		public OneClickOfferDetails OfferDetails => _offer?.OneClickDetails1;

		public bool IsFifthHintVisible
		{
			get { return _isFifthhHintVisible; }
			private set { SetProperty(ref _isFifthhHintVisible, value); }
		}

		public bool IsErrorVisible
		{
			get { return _isErrorVisible; }
			private set { SetProperty(ref _isErrorVisible, value); }
		}
		#endregion

		public OneClickOfferTariffViewModel() : base()
		{
			InitializeCommands();
			// The `as` cast yields a null entry when the loaded object is not a GetAddresses;
			// RefreshData removes such entries.
			_data = new List<ApiBaseObject>()
			{
				_apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses
			};
		}

		public override void Prepare(NavigationBundle bundle)
		{
			// Bundles of any other type leave Offer unchanged, which is null on first use.
			if (!(bundle is OfferDetailsBundle offerDetails))
			{
				return;
			}

			Offer = offerDetails.Offer;
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			if (Offer != null)
			{
				_analyticsService.TrackView("szczeg OoC " + Offer.Type.ToAnalyticCategory() + " " + Offer.OfferId);
				// Only tariff-acquisition offers show the fifth hint, and it is never hidden again
				// here.
				if (Offer.Type == OfferType.OneClickOfferTariffAcquisition)
				{
					IsFifthHintVisible = true;
				}
			}

			await RefreshData();
		}

		public async override Task RefreshData(string authInfo = null)
		{
			// Removing nulls first lets the empty-list case below rebuild the request from the
			// last used product's id.
			_data.RemoveAll(item => item == null);

			if (_data.Count == 0)
			{
				_data.Add(new GetAddresses(LastUsedProduct.mSecondApiId));
			}

			// Authorization is applied only to the first request, the address request.
			if (authInfo != null)
			{
				_data[0].Authorize(authInfo);
			}

			await _apiInterface.GetData(_data);

			// The error flag is set from the special-offers check on every load, so a retry that
			// succeeds hides the error again.
			CheckShowError();
		}

		private void CheckShowError()
		{
			if (!OffersHelper.CanShowSpecialOffers(_apiInterface, _dataBase))
			{
				IsErrorVisible = true;
			}
			else
			{
				IsErrorVisible = false;
			}
		}

		private void InitializeCommands()
		{
			// Each command first logs a "Click" action tagged with the offer's analytics category
			// and id, then navigates or opens a link.
			ChooseDeviceCommand = new Command(async () =>
			{
				_analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} dobierz urządzenie");
				// The tariff details and the offer travel together, so the next page need not
				// derive the details itself.
				await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new OneClickOfferBundle
				{
					TariffDetails = OfferDetails,
					Offer = _offer
				}, false, true);
			});

			AcceptWithoutDeviceCommand = new Command(async () =>
			{
				_analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} wybierz bez urządzenia");
				await NavigationService.NavigateAsync<OneClickOfferSummaryPage>(new OneClickOfferBundle
				{
					TariffDetails = OfferDetails,
					Offer = _offer
				}, false, true);
			});

			NoDiscountOfferCommand = new Command(() =>
			{
				_analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} oferta bez rabatu");
				// Leaves the app for the operator website instead of navigating inside it.
				Device.OpenUri(new Uri(GlobalSettings.OrangeWebsite));
			});

			ContactCommand = new Command(async () =>
			{
				_analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} kontakt w sprawie oferty");
				await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(true, null), false, true);
			});

			ContractsPricesCommand = new Command(async () =>
			{
				_analyticsService.TrackAction("Click", null, $"szczeg OoC {_offer.Type.ToAnalyticCategory()} {_offer.OfferId} regulaminy");
				// The regulations link reuses the one-click web view page, with a localized page
				// title.
				await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new WebViewBundle(Str.PAGE_ONECLICKOFFER_CONTRACTS_PRICES.Value(), _offer.LinkRegulations, true), false, true);
			});

			// A retry passes no authInfo, so RefreshData skips authorization.
			RetryCommand = new Command(async () => await RefreshData());

			GeneralShoppingConditionsCommand = new Command(async () =>
			{
				// The confirmation text shows the same link that the callback opens; a failure to
				// open it is logged and not rethrown.
				await DisplayAlertTwoButtons(string.Format(Str.ODPGoToLink.Value(), "https://www.operator.example/view/ogolne-warunki-zakupow"),
				   Str.OK.Value(),
				   Str.CANCEL.Value(),
				   () =>
				   {
					   try
					   {
						   Device.OpenUri(new Uri("https://www.operator.example/view/ogolne-warunki-zakupow"));
					   }
					   catch (Exception e)
					   {
						   Log.e(null, "Error while launching uri", e, "GoToLink");
					   }
				   }
				);
			});
		}
	}
}
