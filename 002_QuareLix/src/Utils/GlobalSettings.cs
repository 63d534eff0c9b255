using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuareLix.Utils
{
    public class GlobalSettings
    {
        #region DEFAULT_SETTINGS_VALUES

        /// <summary>
        /// API A(appKeyClient/clientAppKey) Settings.
        /// </summary>
        public static string CliAPIIDent { get { return LoadApiData(conf => conf.K1); } }

        /// <summary>
        /// API A(appKeySecret/clientAppSecret) Settings
        /// </summary>
        public static string CliAPISECent { get { return LoadApiData(conf => conf.K2); } }

        /// <summary>
        /// API OTP (oAuth) data for authentication part - request_token
        /// </summary>
        public static string OAuthUrlGetReqToken { get { return LoadApiData(conf => conf.OAuthRequestToken); } }
       
        /// <summary>
        /// API dla operatu REST - POST
        /// </summary>
        public static string OAuthUrlRest
        {
            get
            {
                return LoadApiData(conf => conf.OAuthRest);
            }
        }

        /// <summary>
        /// API OTP (oAuth) data for authentication part - access_token
        /// </summary>
        public static string OAuthUrlGetAccessToken { get { return LoadApiData(conf => conf.OAuthAccessToken); } }

        /// <summary>
        /// Adres URL z API do generowania tymczasowego hasła
        /// </summary>
        public static string OAuthUrlGetTempPass { get { return LoadApiData(conf => conf.OAuthTempPass); } }

        /// <summary>
        /// Adres URL z API do uwierzytelnienia użytkownika po sieci
        /// </summary>
        public static string OAuthUrlNetAuth { get { return LoadApiData(conf => conf.OAuthNetAuth); } }

        /// <summary>
        /// Adres URL z API do wywołania wysłania SMS
        /// </summary>
        public static string OAuthUrlSendAuthSms { get { return LoadApiData(conf => conf.OAuthSendSms); } }

        /// <summary>
        /// Adres URL z API do uwierzytelnienia Hasła tymczasowego
        /// </summary>
        public static string OAuthUrlAuthSms { get { return LoadApiData(conf => conf.OAuthSms); } }

        /// <summary>
        /// oAuth logout URL
        /// </summary>
        public static string OAuthLogOutUrl { get { return LoadApiData(conf => conf.OAuthLogout); } }

        /// <summary>
        /// Api URL
        /// </summary>
        public static string ApiUrl { get { return LoadApiData(conf => conf.ApiUrl); } }

        /// <summary>
        /// Api offer URL
        /// </summary>
        public static string ApiOfferUrl { get { return LoadApiData(conf => conf.ApiOfferUrl); } }
        /// <summary>
        /// Api domain URL
        /// </summary>
        public static string ApiUrlDomain { get { return LoadApiData(conf => conf.ApiDomain); } }

        /// <summary>
        /// oAuth domain URL
        /// </summary>
        public static string OAuthUrlDomain { get { return LoadApiData(conf => conf.OAuthDomain); } }


        public static string BlackOutCheckUrl { get { return LoadApiData(conf => conf.BlackoutCheck); } }

        public static string BlackOutInfoTextUrl { get { return LoadApiData(conf => conf.BlackoutArticle); } }

        public static string OnlineRechargesUrl { get { return LoadApiData(conf => conf.Recharges); } }

        public static string OnlineRechargesPrepaidUrl { get { return LoadApiData(conf => conf.RechargesPrepaid); } }

        public static string RulesUrl { get { return LoadApiData(conf => conf.Rules); } }

        public static string RulesOneClickUrl { get { return LoadApiData(conf => conf.RulesOneClick); } }

        public static string PrivacyUrl { get { return LoadApiData(conf => conf.Privacy); } }
        public const string FTTHLink = "https://www.operator.example/view/OraPoiMapsComponentController/poi/getmap";
        /// <summary>
        /// {0} takes the login and must be filled with string.Format.
        /// </summary>
        public static string JsonLoginSuggestionsApi { get { return LoadApiData(conf => conf.LoginSuggestions); } }
        /// <summary>
        /// JSON protokół dla powiadomień/alertów
        /// </summary>
        public static string AlertsJsonUrl { get { return LoadApiData(conf => conf.AlertsJson); } }

        public static string ApiUrlVeryfication { get { return LoadApiData(conf => conf.OcpUrl); } }

        public const string OurOrangeUrlLoggedUser = "https://community.operator.example/";

        public const string OurOrangeUrlAutoLoggedUser = "https://community.operator.example/";

        public static string OurOrangeCommunity { get { return LoadApiData(conf => conf.Community); } }

        public static string OurOrangeFacilities { get { return LoadApiData(conf => conf.Facilities); } }

        public static string ApiAlertsUrl { get { return LoadApiData(conf => conf.AlertsUrl); } }

        public static string SurveyPrepaid
        {
            get
            {
                // On an unknown platform this returns an empty string without SurveyUrlBase, so
                // callers get "" rather than a partial URL. The same holds for every Survey*
                // property below.
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return SurveyUrlBase + "MOBILE_PREPAID_iOS";
                    case Device.Android:
                        return SurveyUrlBase + "MOBILE_PREPAID_ANDROID";
                    case Device.UWP:
                        return SurveyUrlBase + "MOBILE_PREPAID_WINDOWS_PHONE";
                    default:
                        return "";
                }
            }
        }

        public static string SurveyMix
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return SurveyUrlBase + "MOBILE_MIX_iOS";
                    case Device.Android:
                        return SurveyUrlBase + "MOBILE_MIX_ANDROID";
                    case Device.UWP:
                        return SurveyUrlBase + "MOBILE_MIX_WINDOWS_PHONE";
                    default:
                        return "";
                }
            }
        }

        public static string SurveyPostpaidBTC
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return SurveyUrlBase + "MOBILE_POSTPAID_MASS_iOS";
                    case Device.Android:
                        return SurveyUrlBase + "MOBILE_POSTPAID_MASS_ANDROID";
                    case Device.UWP:
                        return SurveyUrlBase + "MOBILE_POSTPAID_MASS_WINDOWS_PHONE";
                    default:
                        return "";
                }
            }
        }
        public static string SurveyPostpaidBTB
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return SurveyUrlBase + "MOBILE_POSTPAID_BIZ_iOS";
                    case Device.Android:
                        return SurveyUrlBase + "MOBILE_POSTPAID_BIZ_ANDROID";
                    case Device.UWP:
                        return SurveyUrlBase + "MOBILE_POSTPAID_BIZ_WINDOWS_PHONE";
                    default:
                        return "";
                }
            }
        }

        public static string SurveyFix
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return SurveyUrlBase + "FIX_FIX_iOS";
                    case Device.Android:
                        return SurveyUrlBase + "FIX_FIX_ANDROID";
                    case Device.UWP:
                        return SurveyUrlBase + "FIX_FIX_WINDOWS_PHONE";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// {0} must be filled with string.Format. Click2CallUrl uses the identical template.
        /// </summary>
        public static string ChatUrl => LoadApiData(conf => conf.Chat);

        public static string Click2CallUrl => LoadApiData(conf => conf.Click2Call);

        public static string SZOComplaintsEmail = "reklamacje@partner.example";

        public static string SZORulesUrl = @"https://www.operator.example/ocp-http/PL/Binary2/2002883/4101906406.pdf";

        /// <summary>
        /// AppVersion is a mutable static field. AppVersionForApi reads it on every access, so an
        /// assignment here shows up in API calls too.
        /// </summary>
        public static string AppVersion = "4.13";

        public static string AppVersionForApi
        {
            get
            {
                return AppVersion;
            }
        }

        /// <summary>
        /// These are three-letter platform codes. Any other platform gives an empty string.
        /// </summary>
        public static string OdePlatformName
        {
            get
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        return "IOS";
                    case Device.Android:
                        return "AND";
                    case Device.UWP:
                        return "WPH";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Default value in seconds
        /// use in relation with TimeBetweenAppRestarts
        /// </summary>
        public static readonly int CheckAlertsTime = 5;

        public static readonly int CheckSurveyTime = 15;

        /// <summary>
        /// Default app values
        /// to do not interact with API 
        /// </summary>
        public static TimeSpan? DefaultTimeOut => LoadApiSettings(config => config.DefaultTimeOut) as TimeSpan?;

        /// <summary>
        /// Default app values
        /// to do not interact with API 
        /// </summary>
        public static TimeSpan? BlackOutTimeOut => LoadApiSettings(config => config.BlackOutTimeOut) as TimeSpan?;

        /// <summary>
        /// Blik payment's status reading error timeout
        /// </summary>
        public static TimeSpan? BlikPaymentStatusCheckingTimeOut => LoadApiSettings(config => config.BlikPaymentStatucCheckingTimeOut) as TimeSpan?;

        /// <summary>
        /// Card payment's status reading error timeout
        /// </summary>
        public static TimeSpan? CardPaymentStatusCheckingTimeOut => LoadApiSettings(config => config.CardPaymentStatucCheckingTimeOut) as TimeSpan?;

        /// <summary>
        /// Timeout interval set for active network refreshing 
        /// </summary>
        public static TimeSpan TimeBetweenAppRestarts = TimeSpan.FromMinutes(15);

        /// <summary>
        /// Wydłużony timeout na wypadek, kiedy chcemy aby nie zerwała się sesja
        /// dla żądań które trwają dłużej niż zwykle.
        /// </summary>
        private static TimeSpan _ExtendedTimeOut = new TimeSpan(0, 0, 120);
        /// <summary>
        /// 120 seconds, which is twice the 60-second DefaultTimeOut.
        /// </summary>
        public static TimeSpan ExtendedTimeOut => _ExtendedTimeOut;

        public static TimeSpan RefreshHierarchyTime => TimeSpan.FromHours(6);

        /// <summary>
        /// Start and end time for Android's polling of alerts from XML endpoint per day
        /// </summary>
        private static TimeSpan _StartTimeForAlertsXML;
        private static TimeSpan _EndTimeForAlertsXML;
        /// <summary>
        /// These backing fields are assigned only in the static constructor and are read-only from
        /// outside.
        /// </summary>
        public static TimeSpan StartTimeForAlertsXML => _StartTimeForAlertsXML;
        public static TimeSpan EndTimeForAlertsXML => _EndTimeForAlertsXML;

        /// <summary>
        /// Number of hours in which alerts can be displayed
        /// </summary>
        public static double NoHoursForAlertsXML => 168;

        /// <summary>
        /// Start and end time for Android's polling of alerts from JSON endpoint per day
        /// </summary>
        private static TimeSpan _StartTimeForAlertsJson;
        private static TimeSpan _EndTimeForAlertsJson;
        public static TimeSpan StartTimeForAlertsJson => _StartTimeForAlertsJson;
        public static TimeSpan EndTimeForAlertsJson => _EndTimeForAlertsJson;

        /// <summary>
        /// Number of hours in which alerts can be displayed
        /// </summary>
        public static double NoHoursForAlertsJson => 24;

        /// <summary>
        /// Start and end time for Android's showing alerts from JSON
        /// </summary>
        private static TimeSpan _StartTimeForShowingNotifications;
        private static TimeSpan _EndTimeForShowingNotifications;
        public static TimeSpan StartTimeForShowingNotifications => _StartTimeForShowingNotifications;
        public static TimeSpan EndTimeForShowingNotifications => _EndTimeForShowingNotifications;

        /// <summary>
        /// Default timeout values in seconds for API's external queries
        /// </summary>
        private static TimeSpan _DefaultTimeOutNotifications = new TimeSpan(0, 0, 60);
        public static TimeSpan DefaultTimeOutNotifications => _DefaultTimeOutNotifications;

        /// <summary>
        /// Default time refresh api metods every 30 minuts
        /// </summary>
        public static double DefaultTimeRefreshApiObjectMinutes => 30;

        /// <summary>
        /// Default time refresh api metods every 10 seconds
        /// </summary>
        public static double DefaultTimeBetweenRefreshment => 10;
        /// <summary>
        /// Default waiting value for fake data loading
        /// </summary>
        public static int DefaultTimeFakeRefreshingMilliseconds => 3000;

        /// <summary>
        /// Default session time in hours
        /// </summary>
        public static double NonRememberUserSessionTime => 14;

        /// <summary>
        /// Czas po jakim zostanie ponow pobrany token w pisakowym schemacie autoryzacji
        /// </summary>
        public static uint DefaultTokenTimestampBackgroundTaskRepetition { get; set; } = 1440;

        /// <summary>
        /// Czas pobrania pierwszego tokena. Start ma liczby minut
        /// </summary>
        public static double FirstTokenTimestampStartTime { get; set; } = 173;

        /// <summary>
        /// Czas pobrania pierwszego tokena. Koniec ma liczby minut
        /// </summary>
        public static double FirstTokenTimestampEndTime { get; set; } = 176;

        /// <summary>
        /// Czas pobrania drugiego tokena. Start ma liczby minut
        /// </summary>
        public static double SecondTokenTimestampStartTime { get; set; } = 177;

        /// <summary>
        /// Czas pobrania drugiego tokena. Koniec ma liczby minut
        /// </summary>
        public static double SecondTokenTimestampEndTime { get; set; } = 180;

        public static bool DeveloperMode => false;
        /// <summary>
        /// Default app flags values
        /// for creating a new GeneralSettings instance
        /// </summary>
        public static bool DefaultTelemetryValue => true;

        public static bool DefaultAutologValue => true;

        public static bool DefaultSzoValue => false;

        public static bool DefaultNotificationValue => true;

        public static bool DefaultGpsValue => true;

        /// <summary>
        /// Default background operation time loop
        /// set to 30 min for app resume mode, refreshinmg every 30 min
        /// </summary>
        public static uint DefaultTimeBackgroundTaskRepetition => 30;

        /// <summary>
        /// -1 matches none of the tab numbers above, which all lie between 0 and 8.
        /// </summary>
        public static int DefaultMobilePivotTag => -1;
        public static bool RefreshThemeOnAppResume => true;

        // Google analytics trakcer id
        public static string GoogleAnalyticsTrackerId => "GOOGLE_ANALYTICS_TRACKER_ID";

        /// <summary>
        /// How long will we wait (in seconds) in the 
        /// presentation layer to read changes in the service status
        /// (bezposrednio po zmianie usługi)
        /// </summary>
        public static double RefreshingServicesAfterChangedStatus => 15;

        /// <summary>
        /// Tab numbers for the mobile set. The values are 0 to 8 with no repeats within this set,
        /// and DASHBOARD_TAG takes 8.
        /// </summary>
        public static readonly int DASHBOARD_TAG = 8;
        public static readonly int ACCOUNT_TAG = 0;
        public static readonly int INVOICE_TAG = 1;
        public static readonly int RECHARGES_TAG = 2;
        public static readonly int SERVICES_TAG = 3;
        public static readonly int OFFER_TAG = 6;
        public static readonly int RECHARGE_USER_TAG = 4;
        public static readonly int MORE_TAG = 5;
        public static readonly int CONTACT_TAG = 7;
        /// <summary>
        /// The FIX set has its own 0 to 6 numbering, which overlaps the mobile values. A tag number
        /// alone does not tell which set it belongs to.
        /// </summary>
        public static readonly int ACCOUNT_TAG_FIX = 0;
        public static readonly int INVOICE_TAG_FIX = 1;
        public static readonly int SERVICES_TAG_FIX = 2;
        public static readonly int MORE_TAG_FIX = 3;
        public static readonly int CONTACT_TAG_FIX = 4;
        public static readonly int OFFER_TAG_FIX = 5;
        public static readonly int HOD_TAG_FIX = 6;

        /// <summary>
        /// This is a mutable static field. LoadApiData and LoadApiSettings resolve against its
        /// config, or sStaticProdConfig when the scenario has none.
        /// </summary>
        public static ApiServerScenario ApiConfiguration = ApiServerScenario.PROD;

        #endregion DEFAULT_SETTINGS_VALUES

        public static ApgServerScenario APGConfiguration = ApgServerScenario.APIINT;

        /// <summary>
        /// 5. Units are not stated here, so read them from the users of this field.
        /// </summary>
        public static readonly int DELETE_POLICY_AFTER = 5;
        public static readonly int DAYS_OFFER_READY = 120;

        public static string SpecialOffersUrl = @"http://webview.operator.example/";
        public static string ShareMOUrl = @"https://www.operator.example/pobierzaplikacje";
        public static string CyberShieldUrl = @"https://cert.operator.example/cybertarcza-wv";
        public const string RechargesBanerUrl = @"https://cdn.operator.example/binaries/o/mc/baner_doladowania.jpg";
        public static string FunBoxAndroidUrl = @"https://play.google.com/store/apps/details?id=com.orange.mojfunbox.pl";
        public static string FunBoxiOSUrl = @"https://itunes.apple.com/us/app/mój-funbox/id1268541482?mt=8";
        public static string OrangeTvGoUrl = @"https://www.operator.example/view/tv-go";
        public static string OrangeWebsite = @"https://www.operator.example";

        public const string GeneralShoppingConditionsUrl = @"https://www.operator.example/view/ogolne-warunki-zakupow";
        public static readonly string DEFAULT_VALUE_FOR_PREPAID = "25";
        public const string InternetForHomeSpeedDetails = @"https://www.operator.example/view/internet-domowy#faq";

        public static readonly string OPLWidgetMojOrangeId = "WIDGET_ID_PLACEHOLDER";

        /// <summary>
        /// These are filled only in the static constructor.
        /// </summary>
        private static readonly Dictionary<ApiServerScenario, ApiUrlConfig> sApiConfigs = new Dictionary<ApiServerScenario, ApiUrlConfig>();
        private static readonly Dictionary<ApgServerScenario, ApgUrlConfig> sApgConfigs = new Dictionary<ApgServerScenario, ApgUrlConfig>();

        private static readonly ApiUrlConfig sStaticProdConfig;
        private static readonly ApgUrlConfig sStaticProdApgConfig;

        /// <summary>
        /// The local server's address, ending with "/", as the start passes it in QUARELIX_SERVER.
        /// </summary>
        private static readonly string sLocalServer = Environment.GetEnvironmentVariable("QUARELIX_SERVER");

        /// <summary>
        /// Static field initializers run in textual order before this body, so sApiConfigs,
        /// sApgConfigs and SurveyUrlBase already exist when it starts. Dictionary.Add throws on a
        /// duplicate key, so each scenario can be registered here only once.
        /// </summary>
        static GlobalSettings()
        {
            #region XML
            /// <summary>
            /// Start and end time for Android machine's polling of alerts from XML endpoint per day
            /// </summary>
            _StartTimeForAlertsXML = TimeSpan.FromHours(22);
            // The XML polling window starts at 22:00 and ends at 06:00 the next day, which is 8
            // hours. Start is later than end, so a time-of-day check against it must wrap past
            // midnight rather than test start <= t <= end.
            _EndTimeForAlertsXML = TimeSpan.FromHours(6);
            #endregion

            #region JSON
            /// <summary>
            /// Start and end time for Android machine's polling of alerts from JSON endpoint per day
            /// </summary>
            _StartTimeForAlertsJson = TimeSpan.FromHours(22);
            // The JSON polling window uses the same 22:00 to 06:00 span across midnight, so it
            // needs the same wrap-around check.
            _EndTimeForAlertsJson = TimeSpan.FromHours(6);
            #endregion

            #region Showning notifications

            /// <summary>
            /// Start and end time for Android machine's showing alerts from JSON
            /// </summary>
            _StartTimeForShowingNotifications = TimeSpan.FromHours(11);
            // The notification window runs from 11:00 to 19:00 within one day, which is 8 hours.
            // Here start is earlier than end, unlike the two polling windows above.
            _EndTimeForShowingNotifications = TimeSpan.FromHours(19);
            #endregion

            // These single instances back every getter. The dictionaries below only hold
            // references to the same objects.
            sStaticProdConfig = new ApiUrlConfigProd();

            sStaticProdApgConfig = new ApgUrlConfigProd();


            sApiConfigs.Add(ApiServerScenario.PROD, sStaticProdConfig);
            sApgConfigs.Add(ApgServerScenario.APIINT, sStaticProdApgConfig);
            sApiConfigs.Add(ApiServerScenario.LOCAL_SERVER, new ApiUrlConfigLocal());
            sApgConfigs.Add(ApgServerScenario.API_LOCAL, new ApgUrlConfigLocal());
        }

        /// <summary>
        /// Every API address getter goes through this method. The resolver runs against the
        /// selected scenario's config on each read, so nothing is cached, and platform-dependent
        /// values such as K1 are evaluated at the moment of the call.
        /// </summary>
        private static string LoadApiData(Func<ApiUrlConfig, string> resolver)
        {
            return resolver(sApiConfigs.TryGetValue(ApiConfiguration, out var config) ? config : sStaticProdConfig);
        }

        /// <summary>
        /// This returns object, so value-type settings come back boxed. Callers unbox them with "as
        /// TimeSpan?", which gives null for anything that is not a TimeSpan.
        /// </summary>
        private static object LoadApiSettings(Func<ApiUrlConfig, object> resolver)
        {
            return resolver(sApiConfigs.TryGetValue(ApiConfiguration, out var config) ? config : sStaticProdConfig);
        }

        /// <summary>
        /// This is the APG counterpart of LoadApiData and resolves against APGConfiguration's
        /// config, or sStaticProdApgConfig.
        /// </summary>
        private static string LoadApgData(Func<ApgUrlConfig, string> resolver)
        {
            return resolver(sApgConfigs.TryGetValue(APGConfiguration, out var config) ? config : sStaticProdApgConfig);
        }

        public static string XApgApi
        {
            get { return LoadApgData(conf => conf.K); }
        }

        public static string JsonApiOdeVerifyPartensOffers
        {
            get { return LoadApgData(conf => conf.VerifyPartnersOffers); }
        }

        public static string JsonApiOdeVoucherForOffering
        {
            get { return LoadApgData(conf => conf.Voucher); }
        }

        public static string JsonApiOdeRegisterCustomerOrder
        {
            get { return LoadApgData(conf => conf.RegisterCustomerOrder); }
        }

        public static string JsonApiSZDVoucher
        {
            get { return LoadApgData(conf => conf.SzoVoucher); }
        }

        public static string JsonApiCheckLineStatus
        {
            get { return LoadApgData(conf => conf.HodLineStatus); }
        }

        public static string JsonApiTestService
        {
            get { return LoadApgData(conf => conf.HodTestService); }
        }

        public static string JsonApiPrequalification
        {
            get { return LoadApgData(conf => conf.HodPrequalification); }
        }

        private abstract class ApiUrlConfig
        {
            public abstract string ApiDomain { get; }
            public abstract string ApiDomainUnsafe { get; }
            public abstract string OrangeUrlDomain { get; }
            public abstract string OAuthDomain { get; }

            /// <summary>
            /// Every domain in ApiUrlConfigProd ends with "/", and these paths have no leading
            /// slash. Any new domain override must keep the trailing slash, or the host and path
            /// run together.
            /// </summary>
            public virtual string ApiUrl => ApiDomain + "api2/endpoint/services/ecare";

            public virtual string OcpUrl => ApiDomain + "api2/endpoint/services/usertype";
            public virtual string AlertsUrl => ApiDomain + "api2/endpoint/services/ecare/alerts";
            /// <summary>
            /// There are two format placeholders: {0} takes the msisdn value and {1} takes the
            /// guidRand value. The string must go through string.Format before use.
            /// </summary>
            public virtual string AlertsJson => ApiDomain + "api/endpoint/services/rest/notification?msisdn={0}&guidRand={1}";
            public virtual string BlackoutCheck => ApiDomain + "opensso_live";
            public virtual string BlackoutArticle => OrangeUrlDomain + "ocp/gear/infoportal/niedostepnosc_api.jsp";

            public abstract string K1 { get; }
            public abstract string K2 { get; }

            public virtual string OAuthRequestToken => OAuthDomain + "opensso/resources/1/oauth/get_request_token";
            public virtual string OAuthAccessToken => OAuthDomain + "opensso/resources/1/oauth/get_access_token";
            public virtual string OAuthRest => OAuthDomain + "opensso/resources/1/oauth/RestUserAuthorization";

            public virtual string OAuthSms => ApiDomain + "ocp/services/rest/authenticate_sms";
            public virtual string OAuthSendSms => ApiDomain + "ocp/services/rest/send_auth_sms";
            public virtual string OAuthTempPass => ApiDomain + "ocp/services/rest/get_temp_psd";
            /// <summary>
            /// This is built on ApiDomainUnsafe, the http form of the domain, whereas its siblings
            /// use ApiDomain.
            /// </summary>
            public virtual string OAuthNetAuth => ApiDomainUnsafe + "ocp/services/rest/authenticate";
            /// <summary>
            /// The URL ends with "oauth_token=", so the caller appends the token value directly to
            /// this string.
            /// </summary>
            public virtual string OAuthLogout => OrangeUrlDomain + "opensso/oauth/delete_access_token.jsp?oauth_token=";

            /// <summary>
            /// The literal "00" follows {2}, so the amount text gets two zeros appended. For
            /// example, DEFAULT_VALUE_FOR_PREPAID "25" formats to "amount=2500". Placeholders are
            /// {0} phone, {1} email and {2} amount. The "[0]" parts are literal text, not format
            /// items.
            /// </summary>
            public virtual string Recharges => "https://doladowania.operator.example/mobi.form?order[0].phone={0}&order[0].email={1}&order[0].amount={2}00&order[0].operator=home";
            /// <summary>
            /// This uses the same template and the same "{2}00" amount rule as Recharges.
            /// </summary>
            public virtual string RechargesPrepaid => "https://doladowania.operator.example/mobi.form?order[0].phone={0}&order[0].email={1}&order[0].amount={2}00&order[0].operator=home";

            public virtual string Privacy => OrangeUrlDomain + "ocp-http/PL/Binary2/2005928/4108141646.pdf";

            public virtual string Rules => OrangeUrlDomain + "ocp-http/PL/Binary2/1978292/regulaminserwisu_4002392365.pdf?footerlink=true";
            public virtual string RulesOneClick => "https://www.operator.example/ocp-http/PL/Binary2/2006164/4108624869.pdf";

            /// <summary>
            /// 60 seconds. This is what DefaultTimeOut returns through LoadApiSettings.
            /// </summary>
            public virtual TimeSpan DefaultTimeOut => TimeSpan.FromSeconds(60);

            public virtual TimeSpan BlackOutTimeOut => TimeSpan.FromSeconds(10);

            /// <summary>
            /// 2 minutes, which is 120 seconds. This is the same length as ExtendedTimeOut.
            /// </summary>
            public virtual TimeSpan BlikPaymentStatucCheckingTimeOut => TimeSpan.FromMinutes(2);

            public virtual TimeSpan CardPaymentStatucCheckingTimeOut => TimeSpan.FromSeconds(15);
            public virtual string ApiOfferUrl => ApiDomain + "api2/endpoint/services";
            public virtual string LoginSuggestions => "http://operator.example/ocp/gear/profile/login_checker?login={0}&format=json";
            public virtual string Chat => "https://cdn.operator.example/ui/{0}/gwidget/widget.html";
            public virtual string Click2Call => "https://cdn.operator.example/ui/{0}/gwidget/widget.html";
            public virtual string Community => "https://community.operator.example/";
            public virtual string Facilities => "https://www.operator.example/view/OraPosMapsComponentController/pos/getmap";
        }

        private class ApiUrlConfigLocal : ApiUrlConfigProd
        {
            public override string ApiDomain => sLocalServer;
            public override string ApiDomainUnsafe => sLocalServer;
            public override string OrangeUrlDomain => sLocalServer;
            public override string OAuthDomain => sLocalServer;
            public override string LoginSuggestions => sLocalServer + "ocp/gear/profile/login_checker?login={0}&format=json";
            public override string RechargesPrepaid => sLocalServer + "mobi.form?order[0].phone={0}&order[0].email={1}&order[0].amount={2}00&order[0].operator=home";
            public override string Chat => sLocalServer + "ui/{0}/gwidget/widget.html";
            public override string Click2Call => sLocalServer + "ui/{0}/gwidget/widget.html";
            public override string Community => sLocalServer + "community/";
            public override string Facilities => sLocalServer + "view/OraPosMapsComponentController/pos/getmap";
        }

        private class ApiUrlConfigProd : ApiUrlConfig
        {
            public override string ApiDomain => "https://mapi.operator.example/";
            public override string ApiDomainUnsafe => "http://mapi.operator.example/";
            public override string OrangeUrlDomain => "https://www.operator.example/";
            public override string OAuthDomain => "https://am.operator.example/";

            public override string K1
            {
                get
                {
                    // On any platform other than iOS, Android or UWP the key is an empty string,
                    // not null.
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            return "IOS_CLIENT_APP_KEY";
                        case Device.Android:
                            return "ANDROID_CLIENT_APP_KEY";
                        case Device.UWP:
                            return "UWP_CLIENT_APP_KEY";
                        default:
                            return "";
                    }
                }
            }

            public override string K2
            {
                get
                {
                    // This follows the same platform rule as K1, with an empty string for unknown
                    // platforms.
                    switch (Device.RuntimePlatform)
                    {
                        case Device.iOS:
                            return "IOS_CLIENT_APP_SECRET";
                        case Device.Android:
                            return "ANDROID_CLIENT_APP_SECRET";
                        case Device.UWP:
                            return "UWP_CLIENT_APP_SECRET";
                        default:
                            return "";
                    }
                }
            }
        }

        private abstract class ApgUrlConfig
        {
            public abstract string K { get; }
            protected abstract string Domain { get; }

            /// <summary>
            /// This is empty unless a subclass overrides it. ApgUrlConfigProd does not override it,
            /// so production URLs end at the path.
            /// </summary>
            protected virtual string UrlSuffix => "";

            public virtual string VerifyPartnersOffers => Domain + "ODE/inventoryAPI/v1/verifyPartnersOffers" + UrlSuffix;
            public virtual string RegisterCustomerOrder => Domain + "ODE/inventoryAPI/v1/registerCustomerOrder" + UrlSuffix;
            public virtual string Voucher => Domain + "ODE/inventoryAPI/v1/voucherForOffering" + UrlSuffix;
            public virtual string SzoVoucher => Domain + "srody/v1/orderCode" + UrlSuffix;

            public virtual string HodLineStatus => Domain + "hod/line/status" + UrlSuffix;
            public virtual string HodTestService => Domain + "hod/telediagnose" + UrlSuffix;
            public virtual string HodPrequalification => Domain + "hod/prekwalifikacja" + UrlSuffix;
        }

        private class ApgUrlConfigProd : ApgUrlConfig
        {
            public override string K => "APG_API_KEY";
            /// <summary>
            /// This must end with "/" because the paths in ApgUrlConfig are appended without a
            /// separator.
            /// </summary>
            protected override string Domain => "https://apiint.operator.example/";
        }

        private class ApgUrlConfigLocal : ApgUrlConfigProd
        {
            protected override string Domain => sLocalServer;
        }

        private static string SurveyUrlBase = @"http://operator.example/";
    }
}
