
/*
 * Defines the fixed view and action names reported to analytics as string constants, grouped in
 * two classes. Several names contain composite-format placeholders such as {0} and {1}, which the
 * caller has to fill before reporting, otherwise the braces go out literally. The values are the
 * reported names themselves, so changing one changes what analytics receives for that view.
 */
namespace QuareLix.Model.Analytics
{
    /// <summary>
    /// List of all app views for tracking what customer see
    /// View Name should be the same as action in the title bar and menu button not language per language
    /// </summary>
    public class AnalyticsView
    {
        public const string LoginType = @"wybór trybu logownia";
        public const string Dashboard = @"strona główna";
        public const string OdeAssents = @"Oferty - pierwsze wejście";
        /// <summary>
        /// Takes one argument appended after the fixed text; e.g. formatting with 2 ends the name
        /// in "zgoda 2".
        /// </summary>
        public const string OdeAssentsStep = @"Oferta - zgoda {0}";
        public const string OdeOrange = @"Oferty Exemplar";
        /// <summary>
        /// Consists only of a placeholder, so the entire reported name comes from the formatting
        /// argument; DashboardPopup and AnalyticsAction.ErrorApi work the same way.
        /// </summary>
        public const string OdeOffer = @"{0}";
        public const string Contact = @"Rozmowa";
        public const string ContactC2C = @"Szybkie połączenie z doradcą";
        public const string DashboardPopup = @"{0}"; // i.e. Dashboard popup banner
        public const string Drawer = @"menu";
        public const string Accounts = @"lista kont";
        public const string Notifications = @"wiadomości";
        public const string Services = @"usługi";
        /// <summary>
        /// ServiceDetails and PackageDetails both append their single argument after a fixed prefix
        /// and a dash.
        /// </summary>
        public const string ServiceDetails = @"Szczegóły - {0}";
        public const string MobileServicesLock = @"Blokada windykacyjna";
        public const string Recharges = @"doładowania";
        public const string RechargeDetails = @"Doładuj konto";
        public const string Settings = @"ustawienia";
        public const string SettingsStyle = "Styl ekranu";
        public const string SettingsRules = "Regulaminy";
        public const string Permissions = @"uprawnienia";
        public const string ConnectionsDetailed = @"wykaz połączeń";
        public const string Avatar = @"twoje konto";
        public const string PlanInfo = "O taryfie";
        public const string Addresses = "Adresy";
        public const string Invoices = @"faktury lista";
        public const string InvoiceDetails = @"Szczegóły płatności";
        public const string InvoiceLines = @"Szczegóły faktury";
        public const string InvoiceInstallment = @"Szczegóły rat";
        public const string EInvoice = @"E-faktura";
        public const string Packages = @"Pakiety";
        public const string PackageDetails = @"Zużycie - {0}";
        public const string HodMain = @"uszkodzenie";
        public const string HodTest = @"Pomiar usługi";
        public const string HodTestResults = @"Wyniki pomiaru";
        public const string HodCreateCase = "Formularz zgłoszenia";
        public const string HodOffer = "Pytanie o prekwalifikację";
        public const string HodOfferResult = "Prekwalifikacja";
        /// <summary>
        /// The argument is appended after the dotted prefix and a space, so the result keeps the
        /// period inside the name.
        /// </summary>
        public const string HodMeasurement = @"uszkodzenie.wynik pomiaru {0}"; // one of TestServiceStatus
        public const string RechargeHistory = @"Historia doładowań";
        public const string Survey = @"ankieta";
        public const string InvoicesPayments = @"Wybór sposoby płatności";
        public const string BlikPayments = @"Płatność Blik";
        public const string CardPayments = @"Płatność Kartą";
        public const string PaymentRegulations = @"Regulamin płatności";
        public const string LockScreenPin = @"ekran blokady pin";
        public const string LockScreenFinger = @"ekran blokady biometryka";
        public const string LockScreenFace = @"ekran blokady biometryka";
        public const string LockScreenSettings = @"ekran blokady ustawienia";
        public const string CardSettings = @"Ustawienia karty";
        public const string Offers = @"oferta";
        public const string OffersAssents = @"oferta zgody";
        public const string OffersOneClickList = @"Oferta one click - ekran listy ofert";
        /// <summary>
        /// Needs two arguments, in this order; formatting with "mobile" and then "gift" produces
        /// the trailing example.
        /// </summary>
        public const string OffersOneClickDetails = @"szczeg OoC {0} {1}"; // i.e szczeg OoC mobile gift
        public const string OffersOneClickSummary = @"sum OoC {0} {1}"; // i.e sum OoC mobile gift
        /// <summary>
        /// Takes one argument only; the thank-you suffix is fixed text rather than a second
        /// placeholder.
        /// </summary>
        public const string OffersOneClickThankYouPage = @"sum OoC {0} thank you page"; // i.e sum OoC mobile thank you page
        public const string OffersOneClickBanner = @"Oferta szczegóły zastępcza OoC";
        public const string AccountCode = @"wymagana autoryzacja";
        public const string AutoLogin = @"wymagane logowanie";
        /// <summary>
        /// The contact names follow one pattern, a fixed channel word followed by one argument,
        /// except the two error names below, which take none.
        /// </summary>
        public const string Fab = @"kontakt {0}"; // one of: C2C, Chat, Forum
        public const string FabC2C = @"kontakt C2C {0}";
        public const string FabChat = @"kontakt czat {0}";
        public const string FabC2CError = @"kontakt C2C błąd";
        public const string FabChatError = @"kontakt czat błąd";
        public const string FabForum = @"kontakt forum {0}";
        public const string FabVisit = @"kontakt wizyta {0}";
        public const string RegistrationForm = @"rejestracja formularz";
    }

    /// <summary>
    /// Action names go alongside a view name; Click is reported verbatim, while ErrorApi's whole
    /// value is built from its single argument, as the trailing example shows.
    /// </summary>
    public class AnalyticsAction
    {
        public const string Click = @"Click";
        public const string ErrorApi = @"{0}"; // i.e Visit_Recharge_History_CLICK
    }
}
