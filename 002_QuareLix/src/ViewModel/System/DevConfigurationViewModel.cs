/*
 * Drives a developer settings screen: it picks which API and APG server scenarios the app talks
 * to, stores each pick in persisted settings, and opens test pages for surveys, chat, BLIK,
 * one-click offers and click-to-call. On each fresh appearance OnAppearing rebuilds both radio
 * lists and marks the entry that matches the current GlobalSettings value. A selection reaches
 * GlobalSettings either through the SelectedIndex properties or through the SetSelected…Scenario
 * methods, and both paths end in the same …SelectionChanged mapping. List order, switch cases and
 * enum values must stay aligned by position. Leaving the screen returns to the login flow or to
 * the initial screen, depending on how the page was opened and whether a user is logged in.
 */
using System.Net.Http;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Cache;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Model.Tiles;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using QuareLix.View.Mob.OfferPages;
using QuareLix.View.Sys;
using System.Collections.Generic;
using QuareLix.DataModel.Survey;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using System;
using QuareLix.View.Sys.TestPages;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace QuareLix.ViewModel.System
{
	public class DevConfigurationViewModel : BaseViewModel
	{
		/// <summary>
		/// Starts at -1 so the first real pick differs from the stored value and runs
		/// ApgScenarioSelectionChanged; the same holds for _selectedIndexAPI.
		/// </summary>
		private int _selectedIndex = -1;
		private int _selectedIndexAPI = -1;
		/// <summary>
		/// Set only by Prepare; stays false when the page is opened without a
		/// DataBundle&lt;bool&gt;.
		/// </summary>
		private bool _navigatedFromLogin;
		private bool _canUseSZO;
		private bool _c2CWithOffer;
		private string _version;
		private string _click2CallUrl;
		private string _oneClickOfferUrl;
		
		private ObservableCollection<RadioButtonTile> _apgScenarioComboBoxItems = new ObservableCollection<RadioButtonTile>();

		private ObservableCollection<RadioButtonTile> _apiScenarioComboBoxItems = new ObservableCollection<RadioButtonTile>();

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				// The scenario is applied only when SetProperty reports a change, so binding the
				// same index again does not rewrite the setting.
				if (SetProperty(ref _selectedIndex, value, "SelectedIndex"))
				{
					ApgScenarioSelectionChanged(_selectedIndex);
				}
			}
		}

		public string Click2CallUrl
		{
			get
			{
				return _click2CallUrl;
			}
			set
			{
				SetProperty(ref _click2CallUrl, value, "Click2CallUrl");
			}
		}

		public string OneClickOfferUrl
		{
			get
			{
				return _oneClickOfferUrl;
			}
			set
			{
				SetProperty(ref _oneClickOfferUrl, value, "OneClickOfferUrl");
			}
		}

		public int SelectedIndexAPI
		{
			get { return _selectedIndexAPI; }
			set
			{
				if (SetProperty(ref _selectedIndexAPI, value, "SelectedIndexAPI"))
				{
					ApiScenarioSelectionChanged(_selectedIndexAPI);
				}
			}
		}

		public bool CanUseSZO
		{
			get { return _canUseSZO; }
			set
			{
				// Saves only on an actual change. The constructor's first assignment from
				// MOSetting.DevShowSzo saves again only when the stored value is true, because the
				// field starts false.
				if (SetProperty(ref _canUseSZO, value, "CanUseSZO"))
				{
					MOSetting.DevShowSzo.Save(CanUseSZO);
				}
			}
		}

		public bool C2CWithOffer
		{
			get
			{
				return _c2CWithOffer;
			}
			set
			{
				SetProperty(ref _c2CWithOffer, value, "C2CWithOffer");
			}
		}

		/// <summary>
		/// Computed on each read and never raises a change notification, so bindings see a new
		/// login state only when they re-read it.
		/// </summary>
		public bool IsUserLoggedIn
		{
			get { return _userManager.ActiveUser != null; }
		}

		/// <summary>
		/// Gives the stored iOS notification token on iOS and a localized "not iOS" text elsewhere;
		/// DeviceAndroidToken mirrors this for the GCM token.
		/// </summary>
		public string DeviceIOSToken
		{
			get
			{
				if (Device.RuntimePlatform == Device.iOS)
				{
					return MOSetting.IosNotificationToken;
				}
				return WordingExtension.Value(Str.DevConfigurationNotIOS);
			}
		}

		public string DeviceAndroidToken
		{
			get
			{
				if (Device.RuntimePlatform == Device.Android)
				{
					return MOSetting.CurrentGcmToken;
				}
				return WordingExtension.Value(Str.DevConfigurationNotAndroid);
			}
		}

		public string Version
		{
			get { return _version; }
			set { SetProperty(ref _version, value, "Version"); }
		}

		public ObservableCollection<RadioButtonTile> ApgScenarioComboBoxItems
		{
			get { return _apgScenarioComboBoxItems; }
			set
			{
				SetProperty(ref _apgScenarioComboBoxItems, value, "ApgScenarioComboBoxItems");
			}
		}

		public ObservableCollection<RadioButtonTile> ApiScenarioComboBoxItems
		{
			get { return _apiScenarioComboBoxItems; }
			set
			{
				SetProperty(ref _apiScenarioComboBoxItems, value, "ApiScenarioComboBoxItems");
			}
		}

		public ICommand GCMCommand { get; protected set; }
		public ICommand ChatCommand { get; protected set; }
		public ICommand SurveyCommand { get; protected set; }
		public ICommand WordingCommand { get; protected set; }
		public ICommand FakeDataCommand { get; protected set; }
		public ICommand WelcomePageCommand { get; protected set; }
		public ICommand TokenTimestampCommand { get; protected set; }
		public ICommand BlikCommand { get; protected set; }
		public ICommand Click2CallCommand { get; protected set; }
		public ICommand OneClickOfferCommand { get; protected set; }
		public ICommand QuestionnaireOfferCommand { get; protected set; }
		public ICommand GoToOneClickResultPageCommand { get; protected set; }

		public DevConfigurationViewModel()
		{
			MainAccentBrush = Common.GetResources<Color> ("ColorThemeOrange");
			// Restarts the token-timestamp background task with a 15 repetition value: unregister,
			// a short pause, register again, then set the dev flag asking for notifications now,
			// and show an explanatory alert.
			TokenTimestampCommand = new Command(async () =>
			{
				GlobalSettings.DefaultTokenTimestampBackgroundTaskRepetition = 15;
				BackgroundTaskHelper.UnregisterCheckingTokenTimestampTask();
				await Task.Delay(50);
				BackgroundTaskHelper.RegisterCheckingTokenTimestampTask();
				await Task.Delay(500);
				MOSetting.DevShowNotificationsNow.Save(true);
				await DisplayAlert("Powiadomienia o wygasającym tokenie pokażą się w ciągu 15-30 minut dla każdego konta zalogowanego loginem/hasłem oraz dla tych, które nie miały jeszcze powiadomień (max 2 powiadomienia na konto). Proszę ubić apkę albo dać w tło.");

			});

			FakeDataCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<DynamicFakeDataPage>();
			});

			BlikCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<BlikCommonPage>(null, true);
			});

			ChatCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<WebViewPage>(new WebViewBundle("testowy czat", GlobalSettings.ChatUrl, true));
			});

			WelcomePageCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<TutorialPage>(new TutorialBundle(DataModel.TutorialType.WELCOME));
			});

			GCMCommand = new Command(async () =>
			{
				await SendToGcm("Wiadomość GCM", "Treść wiadomości z " + DateTime.Now);
			});

			WordingCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<DynamicWordingPage>();
			});

			SurveyCommand = new Command(async () =>
			{
				// Resolves the survey kind from the user's type or contract data first; ShowSurvey
				// opens nothing when this yields Unkown.
				var surveyType = CheckMobileUserType();
				await ShowSurvey(surveyType);
			});

			Click2CallCommand = new Command(async () =>
			{
				// Saves the edited URL before navigating, so the page it opens reads the value
				// just typed; C2CWithOffer goes along in the FabBundle.
				MOSetting.DevConfigClick2Call.Save(Click2CallUrl);
				await NavigationService.NavigateAsync<ContactToPage>(new FabBundle(C2CWithOffer));
			});

			OneClickOfferCommand = new Command(async () =>
			{
				// Persists the typed URL so the next OnAppearing shows it instead of the built-in
				// default, then opens the offer web view with fixed test customer data and a test
				// offer tile pointing at that URL.
				MOSetting.DevConfigOneClickOfferUrl.Save(OneClickOfferUrl);
				await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new OneClickOfferBundle
				{
					TariffDetails = new OneClickOfferDetails
					{
						Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_DATA_TITLE),
						Elements = new List<OneClickOfferDetailsElement>
						{
							new OneClickOfferDetailsElement
							{
								Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_NUMBER),
								Value = "test phone"
							},
							new OneClickOfferDetailsElement
							{
								Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_NAME),
								Value = "jakies tam dane"
							},
							new OneClickOfferDetailsElement
							{
								Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_CUSTOMER_ADDRESS),
								Value = "i jeszcze adres"
							}
						}
					},
					Offer = new OfferTile
					{
						Link = OneClickOfferUrl,
						Desc = "test offer",
						Title = "testowa oferta",
						OfferId = 1234
					}
				});
			});

			QuestionnaireOfferCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<OneClickOfferWebViewPage>(new QuestionnaireOfferBundle("ankieta", "https://customer.example/quiz-test/?quizoneclick"));
			});

			GoToOneClickResultPageCommand = new Command(async () =>
			{
				await NavigationService.NavigateAsync<OneClickOfferResultPage>(new OneClickOfferResultBundle(OfferType.OneClickOfferRetention));
			});

			// Loads the saved SZO flag through the property setter, which may save it again (see
			// CanUseSZO).
			CanUseSZO = MOSetting.DevShowSzo;
		}

		public override void Prepare(NavigationBundle bundle)
		{
			// Any bundle other than DataBundle<bool> is ignored and keeps the previous flag.
			var dataBundle = bundle as DataBundle<bool>;
			if (dataBundle == null)
				return;

			_navigatedFromLogin = dataBundle.Data;
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			// Returning from a child page keeps the lists and selections as they are; only a fresh
			// appearance rebuilds them.
			if (IsBack)
				return;

			// Clearing first stops repeated fresh appearances from appending duplicate entries.
			ApiScenarioComboBoxItems.Clear();
			ApgScenarioComboBoxItems.Clear();

			// Entry positions are the indices ApiScenarioSelectionChanged maps back to enums, e.g.
			// STAGING is position 4 and maps to ApiServerScenario.STAGING; reordering here means
			// changing both switches.
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("PROD", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("LOCAL_SERVER", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("MAPPRE", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("MAPSTK", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("STAGING", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("STG10", false));
			ApiScenarioComboBoxItems.Add(new RadioButtonTile("PROBLEMY_ZASLEPKA", false));

			// Positions 0–3 match ApgScenarioSelectionChanged; the label "LOCAL BIZON" at position
			// 3 maps to ApgServerScenario.API_LOCAL.
			ApgScenarioComboBoxItems.Add(new RadioButtonTile("APIINT", false));
			ApgScenarioComboBoxItems.Add(new RadioButtonTile("APITEST DEV", false));
			ApgScenarioComboBoxItems.Add(new RadioButtonTile("APITEST TEST", false));
			ApgScenarioComboBoxItems.Add(new RadioButtonTile("LOCAL BIZON", false));

			Version = DependencyService.Get<IPlatformUtils>().GetVersion();

			// Marks the tile matching the current setting by setting IsRadioButtonSelected
			// directly, which does not pass through SelectedIndexAPI and so does not save the
			// setting again. An enum value without a case leaves every tile unselected.
			switch (GlobalSettings.ApiConfiguration)
			{
				case ApiServerScenario.PROD:
					ApiScenarioComboBoxItems[0].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.LOCAL_SERVER:
					ApiScenarioComboBoxItems[1].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.MAPPRE:
					ApiScenarioComboBoxItems[2].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.MAPSTK:
					ApiScenarioComboBoxItems[3].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.STAGING:
					ApiScenarioComboBoxItems[4].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.STG10:
					ApiScenarioComboBoxItems[5].IsRadioButtonSelected = true;
					break;
				case ApiServerScenario.PROBLEMY_ZASLEPKA:
					ApiScenarioComboBoxItems[6].IsRadioButtonSelected = true;
					break;
			}

			switch (GlobalSettings.APGConfiguration)
			{
				case ApgServerScenario.APIINT:
					ApgScenarioComboBoxItems[0].IsRadioButtonSelected = true;
					break;
				case ApgServerScenario.APITEST_DEV:
					ApgScenarioComboBoxItems[1].IsRadioButtonSelected = true;
					break;
				case ApgServerScenario.APITEST_TEST:
					ApgScenarioComboBoxItems[2].IsRadioButtonSelected = true;
					break;
				case ApgServerScenario.API_LOCAL:
					ApgScenarioComboBoxItems[3].IsRadioButtonSelected = true;
					break;
			}

			// GlobalSettings.Click2CallUrl is used as a format string whose {0} placeholder gets
			// today's date as yyyyMMdd digits.
			Click2CallUrl = string.Format(GlobalSettings.Click2CallUrl, DateTime.Now.ToString("yyyyMMdd"));
			// Seeds a default one-click URL only the first time, so a URL saved by
			// OneClickOfferCommand survives later visits.
			if (!MOSetting.DevConfigOneClickOfferUrl.IsDefined)
				MOSetting.DevConfigOneClickOfferUrl.Save("https://shop.example/sklep?mooneclick&offerType=VOICE&processType=RETENTION&loyalty=24&serviceplan=MOB_PO_5700_6061_7341");
			OneClickOfferUrl = MOSetting.DevConfigOneClickOfferUrl;
		}

		internal override async Task OnNavBarButtonPressed()
		{
			// Awaits an already finished task, so navigation happens right away.
			await Task.FromResult(false);
			NavigateAway();
		}

		public override bool HardwareButtons_BackPressed()
		{
			NavigateAway();
			return false;
		}

		private void NavigateAway()
		{
			// Going back clears cookies and returns to login when the page came from login or no
			// user is active; otherwise a logged-in user returns to the app's initial screen.
			if (_navigatedFromLogin || _userManager.ActiveUser == null)
			{
				_apiInterface.DeleteCookies();
				App.ShowScreen<MOLoginTypePage>(new LoginBundle(LoginPageNavigationType.START));
			}
			else
			{
				App.ShowInitialScreen(true);
			}
		}

		protected override NavBarMenuButtonType RequestedButtonType()
		{
			return NavBarMenuButtonType.Back;
		}
		/// <summary>
		/// Deselects every tile whose label differs and counts them; when the matching label is
		/// met, index equals the number of tiles before it, e.g. "APITEST TEST" at position 2 gives
		/// index 2 and APITEST_TEST. The matching tile's selection is left as it is, and an unknown
		/// label deselects all tiles without changing the setting.
		/// </summary>
		public void SetSelectedApgScenario(string label)
		{
			int index = 0;

			foreach (RadioButtonTile x in ApgScenarioComboBoxItems)
			{
				if (x.Label != label)
				{
					x.IsRadioButtonSelected = false;
					index++;
				}
				else
				{
					ApgScenarioSelectionChanged(index);
				}
			}

			return;
		}
		/// <summary>
		/// Maps a list position to an APG scenario, falls back to APIINT for any other index
		/// (including -1), and persists the enum name in MOSetting.DevApiGee.
		/// </summary>
		internal void ApgScenarioSelectionChanged(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 0:
					GlobalSettings.APGConfiguration = ApgServerScenario.APIINT;
					break;
				case 1:
					GlobalSettings.APGConfiguration = ApgServerScenario.APITEST_DEV;
					break;
				case 2:
					GlobalSettings.APGConfiguration = ApgServerScenario.APITEST_TEST;
					break;
				case 3:
					GlobalSettings.APGConfiguration = ApgServerScenario.API_LOCAL;
					break;

				default:
					GlobalSettings.APGConfiguration = ApgServerScenario.APIINT;
					break;
			}

			MOSetting.DevApiGee.Save(GlobalSettings.APGConfiguration.ToString());
		}

		/// <summary>
		/// Same scan as SetSelectedApgScenario, over the API list.
		/// </summary>
		public void SetSelectedApiScenario(string label)
		{
			int index = 0;

			foreach (RadioButtonTile x in ApiScenarioComboBoxItems)
			{
				if (x.Label != label)
				{
					x.IsRadioButtonSelected = false;
					index++;
				}
				else
				{
					ApiScenarioSelectionChanged(index);
				}
			}

			return;
		}

		/// <summary>
		/// Maps a position 0–6 to an API scenario in the order of the list built in OnAppearing,
		/// falls back to PROD for any other index, and persists the enum name in MOSetting.DevApi.
		/// </summary>
		internal void ApiScenarioSelectionChanged(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 0:
					GlobalSettings.ApiConfiguration = ApiServerScenario.PROD;
					break;
				case 1:
					GlobalSettings.ApiConfiguration = ApiServerScenario.LOCAL_SERVER;
					break;
				case 2:
					GlobalSettings.ApiConfiguration = ApiServerScenario.MAPPRE;
					break;
				case 3:
					GlobalSettings.ApiConfiguration = ApiServerScenario.MAPSTK;
					break;
				case 4:
					GlobalSettings.ApiConfiguration = ApiServerScenario.STAGING;
					break;
				case 5:
					GlobalSettings.ApiConfiguration = ApiServerScenario.STG10;
					break;
				case 6:
					GlobalSettings.ApiConfiguration = ApiServerScenario.PROBLEMY_ZASLEPKA;
					break;

				default:
					GlobalSettings.ApiConfiguration = ApiServerScenario.PROD;
					break;
			}

			MOSetting.DevApi.Save(GlobalSettings.ApiConfiguration.ToString());
		}

		private async Task SendToGcm(string title, string msg)
		{
		}

		/// <summary>
		/// A FIX user gives Fix without any contract lookup. A null ActiveUser goes to the contract
		/// branch, because the null-conditional comparison is false.
		/// </summary>
		private SurveyType CheckMobileUserType()
		{
			SurveyType result = SurveyType.Unkown;

			if (_userManager.ActiveUser?.mUserType == UserType.FIX)
			{
				result = SurveyType.Fix;
			}
			else
			{
				// Uses data from _apiInterface.LoadData for M_GET_CONTRACT_DATA. Missing data or a
				// non-zero error code leaves the result as Unkown.
				var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

				if (contractData != null && contractData.ApiDataError.ErrorCode == 0)
				{
					switch (contractData.GetMobileContractType())
					{
						case MobileContractType.Mix: result = SurveyType.Mix; break;
						case MobileContractType.Prepaid: result = SurveyType.Prepaid; break;
						// Postpaid contracts split on IsBiz, true giving PostPaidB2B and false
						// giving PostPaidB2C; contract types not listed keep Unkown.
						case MobileContractType.Postpaid: result = contractData.IsBiz ? SurveyType.PostPaidB2B : SurveyType.PostPaidB2C; break;
						default: break;
					}
				}
			}
			return result;
		}

		private async Task ShowSurvey(SurveyType userType)
		{
			if (userType != SurveyType.Unkown)
			{
				// Starts empty so a survey type without a URL, or an empty configured URL, skips
				// navigation.
				string url = string.Empty;

				switch (userType)
				{
					case SurveyType.Prepaid:
						url = GlobalSettings.SurveyPrepaid;
						break;
					case SurveyType.Mix:
						url = GlobalSettings.SurveyMix;
						break;
					case SurveyType.PostPaidB2C:
						url = GlobalSettings.SurveyPostpaidBTC;
						break;
					case SurveyType.PostPaidB2B:
						url = GlobalSettings.SurveyPostpaidBTB;
						break;
					case SurveyType.Fix:
						url = GlobalSettings.SurveyFix;
						break;
				}

				if (!string.IsNullOrEmpty(url))
				{
					// Opens the chosen survey URL in the common web view under the localized
					// survey title.
					await NavigationService.NavigateAsync<WebViewPage>(new WebViewBundle(WordingExtension.Value(Str.SurveyTitle), url, true));
				}
			}
		}
	}
}
