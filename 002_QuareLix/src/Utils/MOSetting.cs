/*
 * Declares the app's named settings as static readonly AppSetting fields, each built from a key
 * string and a default value of type bool, string, int or long. The fields are created once, in
 * textual order, the first time MOSetting is used. Defaults taken from GlobalSettings are read at
 * that moment and not again. All callers share these same instances.
 */
namespace QuareLix.Utils
{
	public static class MOSetting
	{
		/// <summary>
		/// The default comes from GlobalSettings.DefaultTelemetryValue, captured when the type
		/// initializes.
		/// </summary>
		public static readonly AppSetting DataCollecion = new AppSetting("comsore",
			GlobalSettings.DefaultTelemetryValue);

		/// <summary>
		/// The L suffix makes the default -1 a long, as the 0L defaults of LastGcmTokenUpdate and
		/// LockSensorLockedDate are too.
		/// </summary>
		public static readonly AppSetting SurveyDate = new AppSetting("suvrey_date", -1L);

		public static readonly AppSetting AutoLogoff = new AppSetting("logoff", false);

		/// <summary>
		/// Shares GlobalSettings.DefaultNotificationValue with Notifications but has its own key,
		/// so the two are separate settings.
		/// </summary>
		public static readonly AppSetting NotificationsFromConfiguration = new AppSetting(
			"notifications_from_configuration", GlobalSettings.DefaultNotificationValue);

		public static readonly AppSetting SzoFromConfiguration = new AppSetting("szo_from_configuration",
			GlobalSettings.DefaultSzoValue);

		/// <summary>
		/// Here and in the fields below, an empty default is an empty string, not null.
		/// </summary>
		public static readonly AppSetting AutologinNumberToFillInLogin = new AppSetting(
			"autologin_number_to_fill_in_login", "");

		public static readonly AppSetting RegistrationNumberToFillInLogin = new AppSetting(
			"RegistrationNumberToFillInLogin", "");

		/// <summary>
		/// The default is read from GlobalSettings.DefaultMobilePivotTag once.
		/// </summary>
		public static readonly AppSetting AutologinMoveToPivotTag = new AppSetting("autologin_move_to_pivot_tag",
			GlobalSettings.DefaultMobilePivotTag);

		public static readonly AppSetting Notifications = new AppSetting("notifications",
			GlobalSettings.DefaultNotificationValue);

		public static readonly AppSetting Autolog = new AppSetting("autolog", GlobalSettings.DefaultAutologValue);

		public static readonly AppSetting ShowAutologInfo = new AppSetting("show_autolog_info", true);

		public static readonly AppSetting RechargeEmail = new AppSetting("recharge_email", "");

		public static readonly AppSetting RechargeAmount = new AppSetting("recharge_amount", "");

		/// <summary>
		/// The default is the int literal -1, unlike the long literal used by SurveyDate. The key
		/// ends in an underscore, exactly as written.
		/// </summary>
		public static readonly AppSetting AppVersion = new AppSetting("app_version_", -1);

		public static readonly AppSetting AutologinNumberSaved = new AppSetting("autologin_number_saved", "");

		public static readonly AppSetting RefreshAccountBalance = new AppSetting("refresh_account_balance", false);

		public static readonly AppSetting GpsSettings = new AppSetting("gps_settings", true);

		public static readonly AppSetting SecureRandomKey = new AppSetting("secure_random_key", "");

		public static readonly AppSetting Vibration = new AppSetting("vibration", true);

		public static readonly AppSetting FABOnLeft = new AppSetting("fab_left_side", false);

		public static readonly AppSetting Animation = new AppSetting("animation", true);

		public static readonly AppSetting Guide = new AppSetting("guide", true);

		public static readonly AppSetting Autostyle = new AppSetting("autostyle", false);

		public static readonly AppSetting Nightstyle = new AppSetting("nightstyle", true);

		public static readonly AppSetting AutologLastUsedBy = new AppSetting("autolog_last_used_by", "");

		public static readonly AppSetting GpsFirstTime = new AppSetting("gps_first_time", true);

		public static readonly AppSetting GpsOde = new AppSetting("gps_ode", false);

		/// <summary>
		/// All three Timestamp fields have string defaults, not numbers.
		/// </summary>
		public static readonly AppSetting TimestampAlertsXmlBackground =
			new AppSetting("when_ask_api_alerts_xml", "");

		public static readonly AppSetting TimestampAlertsJsonBackground =
			new AppSetting("when_ask_api_alerts_json", "");

		public static readonly AppSetting TimestampMoConfigBackground =
			new AppSetting("when_ask_api_mo_configuration", "");

		public static readonly AppSetting PreviousNotificationCountInfo =
			new AppSetting("PREVIOUS_NOTIFICATION_COUNT_INFO", "");

		/// <summary>
		/// Keys are passed exactly as written, and their case conventions differ from field to
		/// field.
		/// </summary>
		public static readonly AppSetting CurrentGcmToken = new AppSetting("CURRENT_GCM_TOKEN", "");

		public static readonly AppSetting IosNotificationToken = new AppSetting("ios_notification_tokken", "");

		public static readonly AppSetting LastGcmTokenUpdate = new AppSetting("LAST_GCM_TOKEN_UPDATE", 0L);

		//Developers settings
		public static readonly AppSetting DevApiGee =
			new AppSetting("dev_api_gee", GlobalSettings.APGConfiguration.ToString());

		/// <summary>
		/// The default is the ToString text of GlobalSettings.ApiConfiguration, computed once.
		/// </summary>
		public static readonly AppSetting DevApi =
			new AppSetting("dev_api", GlobalSettings.ApiConfiguration.ToString());

		public static readonly AppSetting DevShowNotificationsNow = new AppSetting("dev_show_notification_now", false);

		public static readonly AppSetting DevShowSzo = new AppSetting("dev_show_szo", false);
		/// <summary>
		/// This is the only field built as an AppSettingDynamic rather than an AppSetting.
		/// </summary>
		public static readonly AppSettingDynamic DevFakeData = new AppSettingDynamic("dev_fake_data_", "");

		/// <summary>
		/// Every FirstRun and FirstShow flag from here through FirstShowPopupAnimationDisable
		/// defaults to true.
		/// </summary>
		public static readonly AppSetting FirstRunApp = new AppSetting("APP_FIRST_RUN", true);

		public static readonly AppSetting FirstRunDashboard = new AppSetting("FIRST_RUN_DASHBOARD", true);

		public static readonly AppSetting FirstRunDashboardEdit = new AppSetting("FIRST_RUN_DASHBOARD_EDIT", true);

		public static readonly AppSetting FirstRunRecharge= new AppSetting("FIRST_RUN_RECHARGE", true);

		public static readonly AppSetting FirstRunPiggyBank= new AppSetting("FIRST_RUN_PIGGYBANK", true);

		public static readonly AppSetting FirstRunInvoices= new AppSetting("FIRST_RUN_Invoices", true);

		public static readonly AppSetting FirstRunAvatar = new AppSetting("FIRST_RUN_AVATAR", true);

		public static readonly AppSetting FirstLockPage = new AppSetting("FIRST_RUN_LOCK_PAGE", true);

		public static readonly AppSetting FirstRunOcrScanner = new AppSetting("FIRST_RUN_OCR", true);
		
		public static readonly AppSetting FirstShowPopupAnimationDisable = new AppSetting("FIRST_SHOW_POPUP_ADNIMATION_DISABLE", true);

		public static readonly AppSetting TimestampChangeServicesStatus = new AppSetting("change_services_status", "");

        public static readonly AppSetting LockPIN = new AppSetting("APP_PIN", "");

		/// <summary>
		/// This switch and the finger and face switches after it all default to false.
		/// </summary>
		public static readonly AppSetting LockScreen = new AppSetting("LOCK_SCREEN", false);

		public static readonly AppSetting LockScreenFinger = new AppSetting("LOCK_SCREEN_FINGER", false);

		public static readonly AppSetting LockScreenFace = new AppSetting("LOCK_SCREEN_FACE", false);

		public static readonly AppSetting LockSensorLockedDate = new AppSetting("LOCK_SENSOR_LOCK_DATE", 0L);

		public static readonly AppSetting AutomaticCalendar = new AppSetting("AUTOMATIC_CALENDAR", false);

		public static readonly AppSetting AvatarImage = new AppSetting("AVATAR_IMAGE", "");

		public static readonly AppSetting LastChosenPaymentWay = new AppSetting("last_chosen_payment_way", "");

		public static readonly AppSetting ShowConsentAdvertisingId = new AppSetting("Consent_Advertising_ID", true);

		public static readonly AppSetting FlagSecure = new AppSetting("FlagSecure", false);

		/// <summary>
		/// The counter defaults are the int 0, as is SpecialAssentCountForAddingOfferToFav's.
		/// </summary>
		public static readonly AppSetting SpecialAssentCountForMainOfferPage =
			new AppSetting("SPECIAL_ASSENT_COUNT_FOR_MAIN_OFFER_PAGE", 0);

		public static readonly AppSetting SpecialAssentCountForAddingOfferToFav =
			new AppSetting("SPECIAL_ASSENT_COUNT_FOR_ADDING_OFFER_TO_FAV", 0);

        //Translations
        public static readonly AppSetting Locale = new AppSetting("Locale", string.Empty);

		//Click2Call
		public static readonly AppSetting DevConfigClick2Call = new AppSetting("DEV_CONFIG_CLICK2CALL", "");

        //One click
        public static readonly AppSetting DevConfigOneClickOfferUrl = new AppSetting("DEV_CONFIG_ONE_CLICK_OFFER_URL", "");
	}
}
