/*
 * Fixed Polish category names for analytics events, one public const string per app area, such as
 * offers, invoices, recharges or permissions. The Fab and Contact entries hold different values.
 * Because these are const, each value is compiled into every assembly that uses it. Changing a
 * value therefore means rebuilding those callers, or old text keeps being sent.
 */
namespace QuareLix.Model.Analytics {
    public class AnalyticsCategory {
        public const string Offers = "Oferta";
        public const string Contact = "Rozmowa";
        public const string Settings = "Ustawienia";
        public const string Service = "Usługi";
        public const string Recharge = "Doładowania";
        public const string Error = "Błąd";
        public const string Login = "Login";
        public const string Breakage = "Uszkodzenie";
        public const string Invoices = "Faktury";
        public const string More = "Więcej";
        public const string Permissions = "Uprawnienia";
        public const string Menu = "Menu";
        public const string Avatar = "Twoje konto";
        public const string LockScreen = "Ekran blokady";
        public const string Accounts = "Lista kont";
        public const string Dashboard = "Strona głowna";
        public const string Notifications = "Wiadomości";
        public const string Survey = "Ankieta";
        public const string Packages = "Wykaz Połączeń";
        public const string Fab = "Kontakt";
        public const string AccountCode = "Wymagana autoryzacja";
        public const string AutoLogin = "Wymagane logowanie";
        public const string Contract = "Kontrakt";
    }
}
