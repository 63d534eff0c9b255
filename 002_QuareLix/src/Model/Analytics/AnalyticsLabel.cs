/*
 * Fixed Polish analytics event labels, one public const string per tracked action, grouped by
 * their name prefixes. Many are composite format strings with {0} or {1} placeholders that
 * string.Format fills in. Formatting a label that has no placeholder returns it unchanged. As with
 * the categories, const values are compiled into each caller, so a changed label only takes effect
 * in code rebuilt against it.
 */
namespace QuareLix.Model.Analytics {
    public class AnalyticsLabel {
        /// <summary>
        /// Login labels for the full form, the e-mail path and the LoginAutoLogin flow. Only
        /// LoginRememberMePopup has a placeholder, and it sits right after "popup_". Formatting it
        /// with 1 gives text ending in ".popup_1".
        /// </summary>
        public const string LoginRememberMe = "pełne logownie zapamietaj";
        public const string LoginByEmail = "pełne logownie_email";
        public const string LoginRememberMePopup = "pełne logownie zapamietaj.popup_{0}";
        public const string LoginAutoLogin = "szybki podgląd wifi";
        public const string LoginAutoLoginNumber = "szybki podgląd wifi.numer";
        public const string LoginAutoLoginSendSms = "szybki podgląd wifi sms_przejdź";
        public const string LoginFull = "pełne logownie_login";
        public const string LoginFullPassword = "pełne logownie_hasło";
        /// <summary>
        /// These two labels share the "wymagane logowanie" prefix with the AutoLogin category value
        /// in AnalyticsCategory and mark its two choices, log in or create an account.
        /// </summary>
        public const string LoginAutoLoginLogin = "wymagane logowanie zaloguj";
        public const string LoginAutoLoginCreateAccount = "wymagane logowanie załóż konto";
        /// <summary>
        /// Registration labels for number, SMS, SMS resend, PIN, form next and finish. All are
        /// fixed text, so none of them needs formatting.
        /// </summary>
        public const string Registration = "rejestracja";
        public const string RegistrationNumber = "rejestracja numer";
        public const string RegistrationSendSms = "rejestracja sms";
        public const string RegistrationSendSmsAgain = "rejestracja sms_ponów";
        public const string RegistrationPin = "rejestracja pin";
        public const string RegistrationFormNext = "rejestracja formularz_dalej";
        public const string RegistrationFinished = "Rejestracja zakończono";
        /// <summary>
        /// Restore-password labels, one per field or step of that path. None has a placeholder.
        /// </summary>
        public const string RestorePassword = "przypmnij hasło";
        public const string RestorePasswordNumber = "przypmnij hasło numer";
        public const string RestorePasswordEmail = "przypmnij hasło email";
        public const string RestorePasswordSms = "przypmnij hasło sms";
        public const string RestorePasswordNewPassword = "przypmnij hasło nowe hasło";
        public const string RestorePasswordNewPasswordNext = "przypmnij hasło nowe hasło.dalej";
        /// <summary>
        /// Hod labels use dots to separate parts of the text. HodMeasurementReport takes the
        /// measurement number as {0}, so formatting it with 3 gives "uszkodzenie.wynik pomiaru
        /// 3.zgłoś uszkodzenie". Measurements 4 and 5 also have fixed labels of their own below.
        /// </summary>
        public const string HodSendReport = "uszkodzenie.zgłoś uszkodzenie.wyślij zgłoszenie";
        public const string HodMeasurement5Repeat = "uszkodzenie.wynik pomiaru 5.ponów pomiar";
        public const string HodMeasurement4ProblemSolved = "uszkodzenie.wynik pomiaru 4.problem rozwiązany";
        public const string HodMeasurement4ProblemUnsolved = "uszkodzenie.wynik pomiaru 4.problem nierozwiązany";
        public const string HodMeasurementReport = "uszkodzenie.wynik pomiaru {0}.zgłoś uszkodzenie";
        public const string HodStartTest = "uszkodzenie.rozpocznij test";
        /// <summary>
        /// Invoice list and single-invoice labels. All are fixed text, and list and single-invoice
        /// actions such as pay online have separate strings.
        /// </summary>
        public const string InvoicesListPayData = "faktury lista dane";
        public const string InvoicesListEFV = "faktury lista efv";
        public const string InvoicesListEFVMO = "faktury lista efv MO";
        public const string InvoicesListEFVEmail = "faktury lista efv @";
        public const string InvoicesListRemind = "faktury lista przypomnij";
        public const string InvoicesListPayOnline = "faktury lista opłać online";
        public const string InvoicesOneData = "faktury pojedyńcza dane";
        public const string InvoicesOnePDF = "faktury pojedyńcza PDF";
        public const string InvoicesOneShowMobile = "faktury pojedyńcza zobacz mobile";
        public const string InvoicesOnePayOnline = "faktury pojedyńcza opłać online";
        /// <summary>
        /// Invoice detail labels for the document, its PDF and its installments. All are fixed
        /// text.
        /// </summary>
        public const string InvoicesDetailsFV = "faktury szczegóły FV";
        public const string InvoicesDetailsFVPDF = "faktury szczegóły FV pdf";
        public const string InvoicesDetailsFVInstallment = "faktury szczegóły FV rata";
        public const string InvoicesDetailsFVInstallmentLeft = "faktury szczegóły FV pozostałe raty";
        public const string InvoicesDetailsFVInstallmentPaid = "faktury szczegóły FV opłacone raty";
        /// <summary>
        /// Online payment labels split by method: BLIK, card or transfer. Each method has its own
        /// regulations, pay and error strings, and none has a placeholder.
        /// </summary>
        public const string InvoicesOnlinePaymentBlik = "płatności online blik";
        public const string InvoicesOnlinePaymentCard = "płatności online karta";
        public const string InvoicesOnlinePaymentTransfer = "płatności online przelew";
        public const string InvoicesOnlinePaymentBlikRegulationsYes = "płatności online blik regulamin tak";
        public const string InvoicesOnlinePaymentBlikPay = "płatności online blik opłać";
        public const string InvoicesOnlinePaymentBlikPassCode = "płatności online blik wprawdź kod";
        public const string InvoicesOnlinePaymentBlikSavedCode = "płatności online blik zapamiętany blik";
        public const string InvoicesOnlinePaymentBlikCodeBlik = "płatności online blik kod blik";
        public const string InvoicesOnlinePaymentError = "płatności online blik błąd";
        public const string InvoicesOnlinePaymentBlikErrorCancel = "płatności online blik błąd anuluj";
        public const string InvoicesOnlinePaymentBlikError = "płatności online blik błąd kod blik";
        public const string InvoicesOnlinePaymentCardRegulationYes = "płatności online karta regulamin tak";
        public const string InvoicesOnlinePaymentCardPay = "płatności online karta opłać";
        public const string InvoicesOnlinePaymentCardSave = "płatności online karta zapamiętaj";
        /// <summary>
        /// BM page labels come in threes for both card and transfer: opening the page, cancelling,
        /// and confirming.
        /// </summary>
        public const string InvoicesOnlinePaymentCardPageBM = "płatności online karta strona BM";
        public const string InvoicesOnlinePaymentCardPageBMCancel = "płatności online karta strona BM anuluj";
        public const string InvoicesOnlinePaymentCardPageBMYes = "płatności online karta strona BM tak";
        public const string InvoicesOnlinePaymentTransferPageBM = "płatności online przelew strona BM";
        public const string InvoicesOnlinePaymentTransferPageBMCancel = "płatności online przelew strona BM anuluj";
        public const string InvoicesOnlinePaymentTransferPageBMYes = "płatności online przelew strona BM tak";
        /// <summary>
        /// Account-list labels. AccountsCount takes one value, so formatting it with 2 gives "lista
        /// kont 2".
        /// </summary>
        public const string AccountsAddAcount = "lista kont dodaj";
        public const string AccountsSwitchAccount = "lista kont przełącz";
        public const string AccountsLogout = "lista kont wyloguj";
        public const string AccountsCount = "lista kont {0}";
        /// <summary>
        /// MenuItem takes the entry as {0}, so formatting it with "x" gives "menu x". Menu and
        /// MenuLogout are used as they stand.
        /// </summary>
        public const string Menu = "menu";
        public const string MenuItem = "menu {0}";
        public const string MenuLogout = "menu wyloguj";
        /// <summary>
        /// Permission labels pair each area with on/off variants or a go-to-settings variant, and
        /// each area has a base label without a suffix.
        /// </summary>
        public const string PermissionsAdvertisingId = "uprawnienia id reklamowe";
        public const string PermissionsAdvertisingIdOn = "uprawnienia id reklamowe";
        public const string PermissionsAdvertisingIdOff = "uprawnienia id reklamowe wyłącz";
        public const string PermissionsAnalytics = "uprawnienia dane statystyczne";
        public const string PermissionsAnalyticsOn = "uprawnienia dane statystyczne włącz";
        public const string PermissionsAnalyticsOff = "uprawnienia dane statystyczne wyłącz";
        public const string PermissionsAutoLogin = "uprawnienia szybki podgląd";
        public const string PermissionsAutoLoginOn = "uprawnienia szybki podgląd włącz";
        public const string PermissionsAutoLoginOff = "uprawnienia szybki podgląd wyłącz";
        public const string PermissionsContacts = "uprawnienia kontakty";
        public const string PermissionsContactsGoToSettings = "uprawnienia kontakty przejdź do ustawień";
        public const string PermissionsLocation = "uprawnienia lokalizacja";
        public const string PermissionsLocationGoToSettings = "uprawnienia lokalizacja przejdź do ustawień";
        public const string PermissionsStorage = "uprawnienia pamięć";
        public const string PermissionsStorageGoToSettings = "uprawnienia pamięć przejdź do ustawień";
        public const string PermissionsPhone = "uprawnienia telefon";
        public const string PermissionsPhoneGoToSettings = "uprawnienia telefon przejdź do ustawień";
        public const string PermissionsNotifications = "uprawnienia powiadomienia";
        public const string PermissionsNotificationsOn = "uprawnienia powiadomienia włącz";
        public const string PermissionsNotificationsOff = "uprawnienia powiadomienia wyłącz";
        public const string PermissionsLockScreen = "uprawnienia ekran blokady";
        public const string PermissionsRegulations = "uprawnienia regulaminy";
        public const string PermissionsRegulationsRegulations = "uprawnienia regulaminy regulamin";
        public const string PermissionsRegulationsPrivacy = "uprawnienia regulaminy polityka";
        public const string PermissionsRegulationsLicenses = "uprawnienia regulaminy biblioteki";
        public const string PermissionsAssents = "uprawnienia zgody";
        /// <summary>
        /// Accept and skip share the same {0} slot. With the same argument, the results differ only
        /// in the final word, "tak" or "nie".
        /// </summary>
        public const string PermissionsAssentsAccept = "uprawnienia zgody {0} tak";
        public const string PermissionsAssentsSkip = "uprawnienia zgody {0} nie";
        public const string PermissionsLockscreenModify = "uprawnienia ekran blokady modyfikuj";
        /// <summary>
        /// These take one value after "pin", so formatting with "on" gives "uprawnienia ekran
        /// blokady pin on".
        /// </summary>
        public const string PermissionsLockscreenPin = "uprawnienia ekran blokady pin {0}";
        public const string PermissionsLockscreenScanner = "uprawnienia ekran blokady pin {0}";
        public const string PermissionsCardSettings = "uprawnienia usuwanie karty";
        public const string PermissionsCardSettingsRemove = "uprawnienia usuwanie karty usuń";
        public const string PermissionsCalendarSettings = "uprawnienia do kalendarza";
        public const string PermissionsAutoCalendarSettings = "automatyczne wstawianie do kalendarza";
        /// <summary>
        /// Theme labels are fixed text. SettingsTutorial, SettingsAnimation and SettingsVibration
        /// each take one trailing {0}.
        /// </summary>
        public const string SettingsThemeDay = "ustawienia kolor dzień";
        public const string SettingsThemeNight = "ustawienia kolor noc";
        public const string SettingsThemeAuto = "ustawienia kolor auto";
        public const string SettingsTutorial = "ustawienia samouczek {0}";
        public const string SettingsAnimation = "ustawienia animacja {0}";
        public const string SettingsVibration = "ustawienia wibracja {0}";
        public const string SettingsDashboard = "ustawienia strona główna";
        public const string SettingsDashboardReset = "ustawienia strona główna przywróć";
        /// <summary>
        /// Offer list and filter labels. All are fixed text apart from the promo code label that
        /// follows.
        /// </summary>
        public const string OffersShowNearby = "oferta w pobliżu";
        public const string OffersLocationAccessYes = "oferta w pobliżu lokalizacja tak";
        public const string OffersLocationAccessCancel = "oferta w pobliżu lokalizacja anuluj";
        /// <summary>
        /// The placeholder sits in the middle, so formatting with "ABC" gives "oferta kod
        /// promocyjny ABC zrealizuj".
        /// </summary>
        public const string OffersUnlockPromoCode = "oferta kod promocyjny {0} zrealizuj";
        public const string OffersOrange = "oferta Orange";
        public const string OffersPartners = "oferta Partnerskie";
        public const string OffersInsurance = "oferta ubezpieczeniowa";
        public const string OffersFavorites = "oferta ulubione";
        public const string OffersPromocode = "oferta kod promocyjny";
        /// <summary>
        /// Offer detail labels put the offer in {0} before an optional action word, such as share
        /// or favourite add and remove.
        /// </summary>
        public const string OffersDetails = "oferta szczegóły {0}";
        public const string OffersDetailsShare = "oferta szczegóły {0} udostępnij";
        public const string OffersDetailsFavorite = "oferta szczegóły {0} ulubione";
        public const string OffersDetailsFavoriteRemove = "oferta szczegóły {0} ulubione usuń";
        /// <summary>
        /// Needs two arguments. string.Format with only one throws FormatException, because index
        /// {1} then has no value.
        /// </summary>
        public const string OffersPopUp = "Oferta szczegóły {0} popup {1}";
        /// <summary>
        /// Calendar add and remove labels differ only in the final "TAK" or "NIE" after the offer
        /// value.
        /// </summary>
        public const string OffersDetailsCalendar = "oferta kalendarz {0} TAK";
        public const string OffersDetailsCalendarRemove = "oferta kalendarz {0} NIE";
        /// <summary>
        /// Banner labels come in static and dynamic sets with matching chat, call and link
        /// variants. The link variants need two values: formatting OffersBannerDynamicLink with "a"
        /// and "b" gives "oferta baner dynamiczny a przejdź do oferty b".
        /// </summary>
        public const string OffersBannerStatic = "oferta baner statyczny {0}";
        public const string OffersBannerStaticChat = "oferta baner statyczny {0} czat";
        public const string OffersBannerStaticCall = "oferta baner statyczny {0} zadzwoń";
        public const string OffersBannerStaticLink = "oferta baner statyczny {0} przejdź do oferty {1}";
        public const string OffersBannerDynamic = "oferta baner dynamiczny {0}";
        public const string OffersBannerDynamicChat = "oferta baner dynamiczny {0} czat";
        public const string OffersBannerDynamicCall = "oferta baner dynamiczny {0} zadzwoń";
        public const string OffersBannerDynamicLink = "oferta baner dynamiczny {0} przejdź do oferty {1}";
        /// <summary>
        /// Offer assent labels for one-time consent, continue, per-assent yes/no with {0}, and a
        /// fixed cancel.
        /// </summary>
        public const string OffersAssentsOneTimeAccept = "oferta zgody jednorazowa {0}";
        public const string OffersAssentsContinue = "oferta zgody kontynuj";
        public const string OffersAssentsAccept = "oferta zgody {0} tak";
        public const string OffersAssentsSkip = "oferta zgody {0} nie";
        public const string OffersAssentsCancel = "oferta zgody anuluj/wyjdź";
        /// <summary>
        /// These two start with a capital letter and put " - " before the placeholder, unlike the
        /// lowercase offer assent labels above.
        /// </summary>
        public const string OffersAssentsOrange = "Zgoda Orange - {0}";
        public const string OffersAssentsPartners = "Zgoda Partnerzy - {0}";
        public const string OffersDownloadVoucher = "Oferta szczegóły {0} pobierz voucher";
        /// <summary>
        /// Fixed labels for the main and partner offer lists.
        /// </summary>
        public const string OffersList = "Lista ofert";
        public const string OffersPartnersList = "Lista ofert partnerskich";
        /// <summary>
        /// Most one-click labels need two values, {0} then {1}. Those starting "szczeg OoC" or "sum
        /// OoC" all have both, and so do the two address labels that begin with plain "sum".
        /// Formatting OffersOneClickDetails with "a" and "b" gives "szczeg OoC a b".
        /// </summary>
        public const string OffersOneClickDetails = "szczeg OoC {0} {1}";
        public const string OffersOneClickTabTariff = "szczeg OoC {0} {1} plan taryfowy";
        public const string OffersOneClickTabDevice = "szczeg OoC {0} {1} urządzenie";
        public const string OffersOneClickEmailAssentYes = "sum OoC {0} {1} zgoda na eFV tak";
        public const string OffersOneClickMarketingAssentYes = "sum OoC {0} {1} zgoda marketingowa tak";
        public const string OffersOneClickMarketingAssentMore = "sum OoC {0} {1} zgoda marketingowa rozwinięcie";
        public const string OffersOneClickServiceAndAssemblyVoice = "sum OoC {0} {1} zgoda 14 dni tak";
        public const string OffersOneClickSummaryRegulations = "sum OoC {0} {1} regulaminy";
        public const string OffersOneClickSummaryContact = "sum OoC {0} {1} kontakt w sprawie oferty";
        public const string OffersOneClickSummaryAccept = "sum OoC {0} {1} zamawiam";
        public const string OffersOneClickSummaryAcceptYes = "sum OoC {0} {1} popup zamawiam tak";
        public const string OffersOneClickSummaryAcceptNo = "sum OoC {0} {1} popup zamawiam nie";
        public const string OffersOneClickChangeAddress = "sum OoC {0} {1} wysyłka na inny adres";
        public const string OffersOneClickSummarySuccess = "sum OoC {0} {1} sukces";
        public const string OffersOneClickSummaryMainAddress = "sum {0} {1} adres głowny";
        public const string OffersOneClickSummaryCorrespondenceAddress = "sum {0} {1} adres korespondencyjny";
        public const string OffersOneClickSummaryFails = "sum OoC {0} {1} fail";
        public const string OffersOneClickWithoutDiscount = "szczeg OoC {0} {1} oferta bez rabatu";
        public const string OffersOneClickRegulations = "szczeg OoC {0} {1} regulaminy";
        public const string OffersOneClickChooseColor = "szczeg OoC {0} {1} wybierz kolor";
        public const string OffersOneClickSummary = "szczeg OoC {0} {1} podsumowanie";
        public const string OffersOneClickContact = "szczeg OoC {0} {1} kontakt w sprawie oferty";
        public const string OffersOneClickTariffChooseDevice = "szczeg OoC {0} {1} dobierz urządzenie";
        public const string OffersOneClickTariffChooseWithoutDevice = "szczeg OoC {0} {1} wybierz bez urządzenia";
        /// <summary>
        /// These three one-click labels are fixed text, with no placeholders.
        /// </summary>
        public const string OffersOneClickBanner = "Oferta szczegóły zastępcza OoC";
        public const string OffersOneClickBannerInMainOfferPage = "Oferta zastępcza OoC widoczna";
        public const string OffersOneClickQuestionnaireSendSms = "szczeg OoC podniesienie sms";
        /// <summary>
        /// Account (avatar) labels. Only the assent accept and skip labels take {0}.
        /// </summary>
        public const string AvatarAssents = "twoje konto zgody";
        public const string AvatarAssentsAccept = "twoje konto zgody {0} tak";
        public const string AvatarAssentsSkip = "twoje konto zgody {0} nie";
        public const string AvatarAdresses = "twoje konto adres";
        public const string AvatarAdressesChange = "twoje konto adres.zmień";
        public const string AvatarAdressesSave = "twoje konto adres.zapisz";
        public const string AvatarTariff = "twoje konto taryfa";
        public const string AvatarCasesStatuses = "twoje konto zgłosznia";
        public const string AvatarAssent = "twoje konto zgody";
        /// <summary>
        /// LockScreenPINError is the PIN-entry text followed by one value, so formatting with 2
        /// appends " 2". The other lock-screen labels are fixed.
        /// </summary>
        public const string LockScreenPINEnter = "ekran blokady pin wpowadź pin";
        public const string LockScreenPINError = "ekran blokady pin wpowadź pin {0}";
        public const string LockScreenSuccess = "ekran blokady sukces";
        public const string LockScreenScanError = "ekran blokady biometryka błędny scan";
        public const string LockScreenScanSuccess = "ekran blokady biometryka prawidłowy scan";
        /// <summary>
        /// DashboardTileDetailsMore appends "_dalej" directly after the placeholder with no space,
        /// so "x" gives text ending in "kafla x_dalej".
        /// </summary>
        public const string DashboardEdit = "strona głowna edycja";
        public const string DashboardTileDetails = "strona głowna szczegóły kafla {0}";
        public const string DashboardTileDetailsMore = "strona głowna szczegóły kafla {0}_dalej";
        public const string DashboardPiggybank = "strona głowna szczegóły kafla skarbonka";
        public const string DashboardPiggybankDetails = "strona głowna szczegóły kafla skarbonka przelej";
        /// <summary>
        /// Needs two values, which end up as "przelej na a b" for "a" and "b".
        /// </summary>
        public const string DashboardPiggybankDetailsAmount = "strona głowna szczegóły kaflakafla skarbonka szczegóły przelej na {0} {1}";
        /// <summary>
        /// Takes one value at the end. The extend-contract and yellow-tile labels that follow are
        /// fixed.
        /// </summary>
        public const string DashboardContractExpiration = "strona głowna szczegóły kafla koniec umowy {0}";
        public const string DashboardExtendsTheContract = "strona głowna szczegóły kafla przedłuż umowę";
        public const string DashboardYellowTile = "żółty kafel - jest";
        /// <summary>
        /// Notification and survey labels. All are fixed text.
        /// </summary>
        public const string NotificationsDetails = "wiadomości tekst";
        public const string NotificationsRemove = "wiadomości tekst usuń";
        public const string SurveyShow = "ankieta tak";
        public const string SurveyDismiss = "ankieta anuluj";
        /// <summary>
        /// Package labels use dots to separate parts, as the Hod labels do. None has a placeholder.
        /// </summary>
        public const string PackagesInternet = "wykaz połaczeń.interent";
        public const string PackagesMinutes = "wykaz połaczeń.minuty";
        public const string PackagesSms = "wykaz połaczeń.sms_mms";
        public const string PackagesDetailedPackages = "wykaz połaczeń.szczegóły";
        public const string PackagesDetailedPackagesFiltr = "wykaz połaczeń.szczegóły.filtr";
        /// <summary>
        /// Service labels join parts with dots. ServiceDetailsAfter needs two values and gives
        /// "usługi.szczegóły.a.b" for "a" and "b". The others take at most one.
        /// </summary>
        public const string ServicesFiltr = "usługi.filtr.{0}";
        public const string ServicesActivate = "usługi.aktywuj";
        public const string ServicesActivateFiltr = "usługi.aktywuj.filtr.{0}";
        public const string ServiceDetails = "usługi.szczegóły.{0}";
        public const string ServiceDetailsOn = "usługi.szczegóły.{0}.włącz";
        public const string ServiceDetailsOff = "usługi.szczegóły.{0}.wyłącz";
        public const string ServiceDetailsEdit = "usługi.szczegóły.{0}.modyfikuj";
        public const string ServiceDetailsAfter = "usługi.szczegóły.{0}.{1}";
        /// <summary>
        /// New-recharge labels. The subscription and transfer variants take one trailing value, and
        /// the BM page labels follow the open, confirm and cancel pattern.
        /// </summary>
        public const string RechargeNew = "doładowania nowe";
        public const string RechargeNewSubscription = "doładowania nowe abonament {0}";
        public const string RechargeNewTransfer = "doładowania nowe z rachunku {0}";
        public const string RechargeNewBM = "doładowania nowe z rachunku strona BM";
        public const string RechargeNewBMOk = "doładowania nowe z rachunku strona BM tak";
        public const string RechargeNewBMCancel = "doładowania nowe z rachunku strona BM anuluj";
        /// <summary>
        /// Template labels mirror the new-recharge set and add fixed delete and add labels.
        /// </summary>
        public const string RechargeTemplate = "doładowania szablon";
        public const string RechargeTemplateSubscription = "doładowania szablon abonament {0}";
        public const string RechargeTemplateTransfer = "doładowania szablon z rachunku {0}";
        public const string RechargeTemplateBM = "doładowania szablon z rachunku strona BM";
        public const string RechargeTemplateBMOk = "doładowania szablon z rachunku strona BM tak";
        public const string RechargeTemplateBMCancel = "doładowania szablon z rachunku strona BM anuluj";
        public const string RechargeTemplateDelete = "doładowania szablon usuń";
        public const string RechargeTemplateAdd = "doładowania szablon dodaj";
        /// <summary>
        /// Scan labels. All are fixed text.
        /// </summary>
        public const string RechargeScan = "doładowania skanuj";
        public const string RechargeScanNext = "doładowania skanuj dalej";
        public const string RechargeScanNextOkCode = "doładowania skanuj kod ok dalej";
        public const string RechargeScanError = "doładowania skanuj błąd";
        public const string RechargeScanContact = "doładowania skanuj numer w telefonie";
        public const string RechargeScanDiffrentNumber = "doładowania skanuj inny numer";
        public const string RechargeScanDiffrentNumberCharge = "doładowania skanuj inny numer doładuj";
        public const string RechargeScanSMS = "doładowania skanuj sms tak";
        public const string RechargeScanUssd = "doładowania skanuj ussd tak";
        public const string RechargeScanHistory = "doładowania historia";
        /// <summary>
        /// Account-code labels for the failed and successful authorization steps.
        /// </summary>
        public const string AccountCodeError = "wymagana autoryzacja niepowiodła się";
        public const string AccountCodeAuth = "wymagana autoryzacja autoryzuj";
        /// <summary>
        /// Contract labels. Both are fixed text.
        /// </summary>
        public const string ContractExpiration = "data końca";
        public const string ContractAfterExpiration = "open kontrakt";
    }
}
