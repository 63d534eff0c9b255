// Stand-in for the operator's ecare operations that filter, compute or change data (see Ecare.cs;
// the other operations answer straight from the account's stored data).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    internal partial class Ecare
    {
        private class Registration { public string Account; public bool Verified; }
        private readonly Dictionary<string, Registration> _registrations = new Dictionary<string, Registration>();
        private readonly Dictionary<string, bool> _resets = new Dictionary<string, bool>();

        private const string T = "Teldero", P = "Ptp", O = "Ocp";

        private void Register()
        {
            // user type, registration, password reset (Ocp + both families)
            On(O, "getCustomerTypeAPIIn", c => new JObject { ["customerType"] = c.Account["customerType"], ["techId"] = c.Account["techId"] });
            On(O, "verifyCustomerNumberAPIIn", VerifyCustomerNumber);
            On(O, "resetPasswordAPIIn", ResetPassword);
            On(T, "sendRegistrationSmsAPIIn", SendRegistrationSms);
            On(T, "verifyAuthenticationDataAPIIn", VerifyAuthenticationData);
            On(P, "verifyAuthenticationDataAPIIn", VerifyAuthenticationData);
            On(T, "createCustomerAccountAPIIn", CreateCustomerAccount);
            On(P, "createCustomerAccountAPIIn", CreateCustomerAccount);

            // mobile reads that depend on the request
            On(T, "checkAppVersionAPIIn", CheckAppVersion);
            On(T, "getCasesAPIIn", c => Where(c.Data(), "cases", e => c.V("caseId") == null || (string)e["caseId"] == c.V("caseId")) ?? c.NoData());
            On(T, "getInvoiceLinesAPIIn", c => Keyed(c, c.V("invoiceId")));
            On(T, "getDescriptionAPIIn", c => Keyed(c, c.V("product/id")));
            On(T, "getParametersAPIIn", c => Keyed(c, c.V("product/id")));
            On(T, "getPricesAPIIn", c => Keyed(c, c.V("product/id")));
            On(T, "getInvoicesDocumentsAPIIn", InvoiceDocument);
            On(T, "getRechargeHistoryAPIIn", c => Where(c.Data(), "recharge", e => Between((string)e["rechargeDate"], c.V("startDate"), c.V("endDate"))) ?? c.NoData());
            On(T, "getCoverPagesAPIIn", c => Where(c.Data(), "coverPage", e => Between((string)e["documentDate"], c.V("dateFrom"), c.V("dateTo"))) ?? c.NoData());
            On(T, "getUsagesAPIIn", MobileUsages);
            On(T, "getPackagesAPIIn", c => ShownAmounts(c.Data()) ?? c.NoData());
            On(T, "getDashboardDataAPIIn", c => ShownAmounts(c.Data()) ?? c.NoData());
            On(T, "getAlertsAPIIn", Alerts);

            // mobile changes
            On(T, "productModificationOrderAPIIn", ProductModificationOrder);
            On(T, "setAddressesAPIIn", SetAddress);
            On(T, "setAssentAPIIn", SetAssent);
            On(T, "setContractDataAPIIn", SetContractData);
            On(T, "setProfileDataAPIIn", SetProfileData);
            On(T, "registerPaymentAPIIn", RegisterPayment);
            On(T, "ivrContactIn", Ivr);
            On(T, "manageDeviceIdAPIIn", DeviceId);
            On(T, "setPaymentTransactionAPIIn", SetPayment);
            On(T, "getPaymentsStatusAPIIn", PaymentStatus);
            On(T, "manageQuickPayStatusAPIIn", QuickPay);

            // fixed line
            On(P, "getProductDataAPIIn", c => Where(c.Data(), "account", e => InAccounts(c, (string)e["accountId"])) ?? c.NoData());
            On(P, "getBallanceAPIIn", c => Where(c.Data(), "account", e => InAccounts(c, (string)e["accountId"])) ?? c.NoData());
            On(P, "getInvoicesAPIIn", c => Where(c.Data(), "invoices", e => InAccounts(c, (string)e["accountId"]) &&
                Between((string)e["invoice"]?["issueDate"], c.V("filter/invoiceIssueDate/startDate"), c.V("filter/invoiceIssueDate/endDate"))) ?? c.NoData());
            On(P, "getUsagesAPIIn", c => Where(c.Data(), "callDetails", e => Between((string)e["callDate"], c.V("startDate"), c.V("endDate"))) ?? c.NoData());
            On(P, "getDictionaryAPIIn", c => Keyed(c, c.V("dictionary")));
            On(P, "getServiceAttributesAPIIn", c => Keyed(c, c.V("productId")));
            On(P, "getInvoiceFileAPIIn", InvoiceFile);
            On(P, "modifyCustomerDataAPIIn", ModifyCustomerData);
            On(P, "createCaseAPIIn", CreateCase);
            On(P, "ivrContactAPIIn", Ivr);
            On(P, "manageDeviceIdAPIIn", DeviceId);
            On(P, "setPaymentTransactionAPIIn", SetPayment);
            On(P, "getPaymentStatusAPIIn", PaymentStatus);
            On(P, "manageQuickPayStatusAPIIn", QuickPay);
        }

        // ---- helpers ----------------------------------------------------------------------

        /// <summary>The data with the array "name" filtered; null when there is no data.</summary>
        private static JObject Where(JObject data, string name, Func<JObject, bool> keep)
        {
            if (data == null) return null;
            if (data[name] is JArray arr) data[name] = new JArray(arr.OfType<JObject>().Where(keep));
            return data;
        }

        /// <summary>
        /// Data stored per key (invoice id, product id, dictionary name): {"key": {...}}, the
        /// account's own entry, else the common one.
        /// </summary>
        private static JObject Keyed(Call c, string key)
        {
            var one = key == null ? null : new[] { c.Account?[c.Section]?[c.OutName], c.State.Doc["common"]?[c.Section]?[c.OutName] }
                .Select(d => d?[key] as JObject).FirstOrDefault(d => d != null);
            return one != null ? (JObject)State.Expand(one, c.Account?["vars"] as JObject, c.Http.BaseUrl) : c.NoData();
        }

        /// <summary>
        /// Package groups: the app shows usedUnitCurrency, remainedPackageCurrency and
        /// aboveSubscriptionCurrency as the amount's text ("6.4 GB"); the data keeps the amount
        /// (…Value) and its unit (…Currency) apart, and the reply joins them.
        /// </summary>
        private static JObject ShownAmounts(JObject data)
        {
            foreach (var g in (data?["packageGroup"] as JArray ?? new JArray()).OfType<JObject>())
                foreach (var f in new[] { "usedUnit", "remainedPackage", "aboveSubscription" })
                    if (!string.IsNullOrEmpty((string)g[f + "Value"]) && g[f + "Currency"] != null)
                        g[f + "Currency"] = (string)g[f + "Value"] + " " + (string)g[f + "Currency"];
            return data;
        }

        /// <summary>True when a date text ("yyyy-MM-dd[ HH:mm:ss]") lies in [from, to]; open ends match.</summary>
        private static bool Between(string date, string from, string to)
        {
            if (string.IsNullOrEmpty(date)) return true;
            var d = ParseDate(date);
            if (d == null) return true;
            if (!string.IsNullOrEmpty(from) && ParseDate(from) is DateTime f && d < f.Date) return false;
            if (!string.IsNullOrEmpty(to) && ParseDate(to) is DateTime t && d >= t.Date.AddDays(1)) return false;
            return true;
        }

        private static DateTime? ParseDate(string s) =>
            DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;

        private static bool InAccounts(Call c, string accountId)
        {
            var wanted = c.All("accounts").Select(e => e.Value).ToList();
            return wanted.Count == 0 || wanted.Contains(accountId);
        }

        private static JArray Array(JObject o, string name) => o[name] as JArray ?? (JArray)(o[name] = new JArray());

        private static string NewNumber(string prefix) => prefix + DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + new Random().Next(10, 99);

        // ---- user type, registration, password reset --------------------------------------

        private static bool IsMobile(JObject account) => (string)account["customerType"] == "cust_teldero";

        private JObject VerifyCustomerNumber(Call c)
        {
            var account = c.State.FindAccount(c.V("identificationNumber"));
            if (account == null || (string)account["customerType"] == "prospect")
                return c.Fail(3, "Nie znaleźliśmy klienta o podanym numerze.");
            if ((string)account["password"] != null)
                return c.Fail(1, "Ten numer ma już konto w aplikacji. Możesz przypomnieć hasło.");
            var key = Guid.NewGuid().ToString("N");
            lock (_registrations) _registrations[key] = new Registration { Account = (string)account["id"] };
            return new JObject
            {
                ["customerType"] = IsMobile(account) ? "MAP" : "PTP",
                ["authenticationType"] = IsMobile(account) ? "SMS" : "PIN",
                ["userKey"] = key,
            };
        }

        private Registration FindRegistration(Call c)
        {
            lock (_registrations) return _registrations.TryGetValue(c.V("userKey") ?? string.Empty, out var reg) ? reg : null;
        }

        private JObject SendRegistrationSms(Call c)
        {
            var reg = FindRegistration(c);
            if (reg == null) return c.Fail(4, "Sesja rejestracji wygasła. Zacznij od nowa.");
            var account = c.State.Account(reg.Account);
            _server.Log?.Invoke($"SMS to {account["msisdn"]}: registration code {account["smsCode"]}");
            c.Desc = "Wysłaliśmy kod SMS na numer " + account["msisdn"] + ".";
            return new JObject();
        }

        private JObject VerifyAuthenticationData(Call c)
        {
            var reg = FindRegistration(c);
            if (reg == null) return c.Fail(4, "Sesja rejestracji wygasła. Zacznij od nowa.");
            var account = c.State.Account(reg.Account);
            var expected = IsMobile(account) ? (string)account["smsCode"] : (string)account["pin"];
            if (c.V("authenticationPhrase") != expected)
                return c.Fail(5, IsMobile(account) ? "Nieprawidłowy kod SMS." : "Nieprawidłowy PIN.");
            reg.Verified = true;
            return (JObject)c.State.Doc["common"]["registrationForm"].DeepClone();
        }

        private JObject CreateCustomerAccount(Call c)
        {
            var reg = FindRegistration(c);
            if (reg == null || !reg.Verified) return c.Fail(4, "Sesja rejestracji wygasła. Zacznij od nowa.");
            var account = c.State.Account(reg.Account);
            var inputs = c.All("inputs").ToDictionary(e => e.Element("name")?.Value ?? string.Empty, e => e.Element("value")?.Value);
            var form = (JObject)c.State.Doc["common"]["registrationForm"].DeepClone();
            int code = 0;
            foreach (JObject input in (JArray)form["inputs"])
            {
                inputs.TryGetValue((string)input["name"], out var value);
                input["value"] = value;
                string error = null;
                if ((string)input["required"] == "true" && string.IsNullOrWhiteSpace(value)) error = "Pole wymagane";
                else if ((string)input["name"] == "login" && c.State.FindAccount(value) is JObject other && other != account) { error = "Ten login jest zajęty"; code = 111; }
                else if ((string)input["name"] == "repeatPassword" && value != inputs.GetValueOrDefault("password")) error = "Hasła się różnią";
                else if ((string)input["name"] == "password" && !StrongPassword(value)) error = "Hasło musi mieć co najmniej 8 znaków, literę i cyfrę";
                if (error != null) { input["errorDesc"] = error; if (code == 0) code = 131; }
            }
            var assents = c.All("assents").ToDictionary(e => e.Element("id")?.Value ?? string.Empty, e => e.Element("value")?.Value);
            foreach (JObject assent in (JArray)form["assents"])
            {
                assents.TryGetValue((string)assent["id"], out var value);
                assent["value"] = value;
                if ((string)assent["required"] == "true" && !"true".Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    assent["errorDesc"] = "Zgoda wymagana";
                    if (code == 0) code = 131;
                }
            }
            if (code != 0)
            {
                c.Code = code.ToString(CultureInfo.InvariantCulture);
                c.Desc = "Popraw zaznaczone pola";
                return form;
            }
            account["login"] = inputs["login"];
            account["password"] = inputs["password"];
            if (!string.IsNullOrEmpty(inputs.GetValueOrDefault("email"))) account["email"] = inputs["email"];
            lock (_registrations) _registrations.Remove(c.V("userKey"));
            c.State.Save();
            c.Desc = "Konto zostało utworzone";
            return new JObject();
        }

        private static bool StrongPassword(string p) =>
            p != null && p.Length >= 8 && p.Any(char.IsLetter) && p.Any(char.IsDigit);

        /// <summary>
        /// Three steps, as RemindPasswordPageViewModel runs them: the methods of the account;
        /// a code by SMS/PIN (or a link by e-mail); the new password (24 weak, 25/26 wrong code).
        /// </summary>
        private JObject ResetPassword(Call c)
        {
            var account = c.State.FindAccount(c.V("identification"));
            if (account == null || (string)account["password"] == null) return c.Fail(3, "Nie znaleźliśmy konta o podanym loginie lub numerze.");
            var id = (string)account["id"];
            var method = c.V("verificationMethod");
            var code = c.V("verificationCode");
            var newPassword = c.V("newPassword");
            if (!string.IsNullOrEmpty(newPassword))
            {
                lock (_resets) if (!_resets.GetValueOrDefault(id)) return c.Fail(27, "Najpierw potwierdź kod weryfikacyjny.");
                if (!StrongPassword(newPassword)) return c.Fail(24, "Hasło musi mieć co najmniej 8 znaków, literę i cyfrę.");
                account["password"] = newPassword;
                lock (_resets) _resets.Remove(id);
                c.State.Save();
                return new JObject();
            }
            if (string.IsNullOrEmpty(method))
                return new JObject { ["verificationMethod"] = new JArray(IsMobile(account) ? new[] { "SMS", "EMAIL" } : new[] { "PIN", "EMAIL" }) };
            if (string.IsNullOrEmpty(code))
            {
                if (method == "SMS") _server.Log?.Invoke($"SMS to {account["msisdn"]}: password reset code {account["smsCode"]}");
                if (method == "EMAIL") _server.Log?.Invoke($"E-mail to {account["email"]}: password reset link");
                lock (_resets) _resets[id] = false;
                return new JObject();
            }
            if (method == "SMS" && code != (string)account["smsCode"]) return c.Fail(25, "Nieprawidłowy kod SMS.");
            if (method == "PIN" && code != (string)account["pin"]) return c.Fail(26, "Nieprawidłowy PIN.");
            lock (_resets) _resets[id] = true;
            return new JObject();
        }

        // ---- mobile ---------------------------------------------------------------------------

        private JObject CheckAppVersion(Call c)
        {
            var latest = (string)c.State.Settings["latestAppVersion"];
            if (latest != null && Version.TryParse(latest, out var l) && Version.TryParse(c.V("object/appVersion") ?? "0.0", out var v) && l > v)
                return c.Fail(1, "Dostępna jest nowa wersja aplikacji " + latest + ".");
            return new JObject();
        }

        private JObject InvoiceDocument(Call c)
        {
            var id = c.V("documentID");
            var known = (c.Stored("getCoverPagesAPIOut")?["coverPage"] as JArray)?.OfType<JObject>()
                .Any(p => (string)p["number"] == id || ((p["invoice"] as JArray)?.Any(i => (string)i["invoiceId"] == id) ?? false)) ?? false;
            if (!known) return new JObject { ["invoiceDocumentRequest"] = new JObject { ["invoiceDocument"] = "unavailable" } };
            return new JObject
            {
                ["invoiceDocumentRequest"] = new JObject
                {
                    // appended by the app to its wording InvoiceMobDocumentMapiURL
                    ["invoiceDocumentRequest"] = c.Http.BaseUrl + "files/invoice?id=" + Uri.EscapeDataString(id) + "&type=" + Uri.EscapeDataString(c.V("documentType") ?? ""),
                    ["invoiceDocument"] = "ready",
                },
            };
        }

        /// <summary>Usage history: by dates, type filters and value filter, newest first, in pages.</summary>
        private JObject MobileUsages(Call c)
        {
            var data = c.Data();
            if (data == null) return c.NoData();
            var aggregatedOnly = c.V("usages") == "false";
            var codes = c.All("apiCode").Select(e => e.Value).ToList();
            if (data["aggregatedData"] is JArray agg && codes.Count > 0)
                data["aggregatedData"] = new JArray(agg.OfType<JObject>().Where(a => codes.Contains((string)a["apiCode"])));
            var types = c.All("appliedFilters/usageFilter").Select(e => e.Value).ToList();
            var lower = c.V("appliedFilters/valueFilter/lowerAmount");
            var usages = (data["usage"] as JArray ?? new JArray()).OfType<JObject>()
                .Where(u => Between((string)u["trxDate"], c.V("dateFrom"), c.V("dateTo")))
                .Where(u => types.Count == 0 || types.Contains((string)u["usageType"]))
                .Where(u => lower == null || (double)u["grossAmount"] >= double.Parse(lower, CultureInfo.InvariantCulture))
                .OrderByDescending(u => (string)u["trxDate"], StringComparer.Ordinal).ToList();
            var maxRows = int.TryParse(c.V("packet/maxRows"), out var m) && m > 0 ? m : 20;
            var number = int.TryParse(c.V("packet/number"), out var n) && n > 0 ? n : 1;
            data["usage"] = aggregatedOnly ? new JArray() : new JArray(usages.Skip((number - 1) * maxRows).Take(maxRows));
            data["packet"] = new JObject { ["maxRows"] = maxRows, ["number"] = number, ["allRows"] = usages.Count };
            return data;
        }

        /// <summary>
        /// Service on/off/modify, top-ups (type recharge: the amount goes to the recipient's
        /// balance and history) and the money box (PiggyBank: from the box to the balance or a promo account).
        /// </summary>
        private JObject ProductModificationOrder(Call c)
        {
            var id = c.V("product/id");
            var status = c.V("product/status");
            var type = c.V("product/type");
            var parameters = c.All("params").ToDictionary(e => e.Element("paramId")?.Value ?? string.Empty, e => e.Element("paramValue")?.Value);
            var vars = c.Account["vars"] as JObject ?? (JObject)(c.Account["vars"] = new JObject());

            if (type == "recharge")
            {
                var amount = State.Amount(parameters.GetValueOrDefault("amount"));
                if (amount <= 0 || amount > 500) return c.Fail(70, "Nieprawidłowa kwota doładowania.");
                var recipient = c.State.FindAccount(parameters.GetValueOrDefault("recipient")) ?? c.Account;
                var rv = recipient["vars"] as JObject ?? (JObject)(recipient["vars"] = new JObject());
                rv["balance"] = ((decimal?)rv["balance"] ?? 0m) + amount;
                var mob = recipient["mob"] as JObject ?? (JObject)(recipient["mob"] = new JObject());
                var history = mob["getRechargeHistoryAPIOut"] as JObject ?? (JObject)(mob["getRechargeHistoryAPIOut"] = new JObject());
                Array(history, "recharge").Insert(0, new JObject
                {
                    ["amount"] = State.Money(amount, true) + " zł",
                    ["rechargeDate"] = State.Now(),
                    ["rechargedBy"] = (string)c.Account["msisdn"],
                });
                c.State.Save();
                return new JObject();
            }
            if (id == "PiggyBank")
            {
                // the amount leaves the box for the account PiggyBank:ACCOUNT names (MAIN: the balance)
                var amount = State.Amount(parameters.GetValueOrDefault("PiggyBank:NUMBER"));
                var to = parameters.GetValueOrDefault("PiggyBank:ACCOUNT");
                var box = (decimal?)vars["piggy"] ?? 0m;
                if (string.IsNullOrEmpty(to)) return c.Fail(70, "Wybierz konto.");
                if (amount <= 0 || amount > box) return c.Fail(70, "Za mało środków na tę operację.");
                var key = to == "MAIN" ? "balance" : to;
                vars["piggy"] = box - amount;
                vars[key] = ((decimal?)vars[key] ?? 0m) + amount;
                c.State.Save();
                return new JObject();
            }

            var products = c.Stored("getProductDataAPIOut")?["product"] as JArray;
            var product = products?.OfType<JObject>().FirstOrDefault(p => (string)p["productId"] == id &&
                (string.IsNullOrEmpty(c.V("product/packageId")) || (string)p["packageId"] == c.V("product/packageId") || (string)p["packageId"] == null));
            if (product == null && type != "rateplan") return c.Fail(20, "Ta usługa nie jest dostępna dla Twojego numeru.");
            if (product != null)
            {
                if (status == "a" || status == "d") product["status"] = status;
                if (parameters.Count > 0) product["_params"] = JObject.FromObject(parameters);
                // the price of an activated service is charged on the balance (prepaid)
                if (status == "a" && vars["balance"] != null && product["prices"]?["grossAmount"] != null)
                {
                    var price = (decimal)product["prices"]["grossAmount"];
                    if (price > (decimal)vars["balance"]) { product["status"] = "d"; return c.Fail(70, "Za mało środków na koncie, aby włączyć usługę."); }
                    vars["balance"] = (decimal)vars["balance"] - price;
                }
            }
            c.State.Save();
            c.Desc = "Zlecenie przyjęte";
            return new JObject();
        }

        private JObject SetAddress(Call c)
        {
            var sent = c.In.Element("address");
            if (sent == null) return c.Fail(2, "Brak adresu");
            var address = RawTypes.ToJson(sent, "addressType");
            var list = Array(c.Stored("getAddressesAPIOut", true), "address");
            var old = list.OfType<JObject>().FirstOrDefault(a => (string)a["addressId"] == (string)address["addressId"] && address["addressId"] != null);
            if (old != null) old.Replace(address);
            else
            {
                if (address["addressId"] == null) address["addressId"] = NewNumber("A");
                list.Add(address);
            }
            c.State.Save();
            return new JObject();
        }

        /// <summary>The alerts feed hands each alert out once: what it returns moves to the account's deliveredAlerts.</summary>
        private JObject Alerts(Call c)
        {
            var data = c.Data() ?? c.NoData();
            if (c.Account?[c.Section]?["getAlertsAPIOut"]?["alert"] is JArray pending && pending.Count > 0)
            {
                var delivered = c.Account[c.Section]["deliveredAlerts"] as JArray ?? (JArray)(c.Account[c.Section]["deliveredAlerts"] = new JArray());
                foreach (var alert in pending) delivered.Add(alert);
                pending.Clear();
                c.State.Save();
            }
            return data;
        }

        private JObject SetAssent(Call c)
        {
            var sent = c.In.Element("assent");
            if (string.IsNullOrEmpty(c.V("assent/assentId"))) return c.Fail(2, "Brak zgody w żądaniu");
            var list = Array(c.Stored("getAssentsAPIOut", true), "assent");
            var assent = list.OfType<JObject>().FirstOrDefault(a => (string)a["assentId"] == c.V("assent/assentId"));
            if (assent == null)
            {
                // a consent the account had no entry for yet (ODE consents of a prospect)
                assent = RawTypes.ToJson(sent);
                assent.Remove("isLocal");
                list.Add(assent);
            }
            assent["assentStatus"] = c.V("assent/assentStatus");
            c.State.Save();
            return new JObject();
        }

        private JObject SetContractData(Call c)
        {
            var contract = c.Stored("getContractDataAPIOut", true);
            if (c.In.Element("account")?.Element("invoice") is System.Xml.Linq.XElement invoice)
            {
                var account = contract["account"] as JObject ?? (JObject)(contract["account"] = new JObject());
                account["invoice"] = RawTypes.ToJson(invoice);
            }
            if (c.In.Element("customer") is System.Xml.Linq.XElement customer)
            {
                var stored = contract["customer"] as JObject ?? (JObject)(contract["customer"] = new JObject());
                foreach (var p in RawTypes.ToJson(customer).Properties()) stored[p.Name] = p.Value;
            }
            c.State.Save();
            return new JObject();
        }

        private JObject SetProfileData(Call c)
        {
            var profile = c.Stored("getProfileDataAPIOut", true);
            var data = profile["profileData"] as JObject ?? (JObject)(profile["profileData"] = new JObject());
            if (c.In.Element("profileData") is System.Xml.Linq.XElement sent)
                foreach (var p in RawTypes.ToJson(sent).Properties()) data[p.Name] = p.Value;
            c.State.Save();
            return new JObject();
        }

        /// <summary>A declared debt payment lifts the debt-collection lock.</summary>
        private JObject RegisterPayment(Call c)
        {
            var locks = c.Stored("getLocksStatusAPIOut");
            if (locks == null || (bool?)locks["lockExists"] != true) return c.Fail(2, "Numer nie jest zablokowany.");
            if ((bool?)locks["isUnlockableByCustomer"] != true) return c.Fail(3, "Blokady nie można zdjąć w aplikacji.");
            locks["lockExists"] = false;
            locks["isUnlockableByCustomer"] = false;
            if (c.Stored("getContractDataAPIOut")?["contract"] is JObject contract) contract.Remove("status");
            c.State.Save();
            c.Desc = "Dziękujemy. Blokada zostanie zdjęta w ciągu kilku minut.";
            return new JObject();
        }

        private JObject Ivr(Call c)
        {
            var wait = (long?)c.State.Settings["ivrWaitTime"] ?? 90;
            var token = new Random().Next(100000, 999999);
            if (c.V("action") == "callMeBack")
            {
                Array(c.Account, "callbacks").Add(new JObject { ["subject"] = c.V("subject"), ["at"] = State.Now(), ["token"] = token });
                c.State.Save();
            }
            return new JObject { ["waitTime"] = wait, ["ResponseId"] = long.TryParse(c.V("ResponseId"), out var r) ? r : token, ["token"] = token };
        }

        /// <summary>Push tokens and the advertising id: a = add or replace by type, d = remove.</summary>
        private JObject DeviceId(Call c)
        {
            var devices = Array(c.Account, "devices");
            foreach (var e in c.All("uniqueData"))
            {
                var item = RawTypes.ToJson(e);
                foreach (var old in devices.OfType<JObject>().Where(d => (string)d["uniqueDataType"] == (string)item["uniqueDataType"]).ToList())
                    old.Remove();
                if ((string)item["uniqueDataAction"] != "d") devices.Add(item);
            }
            c.State.Save();
            return new JObject();
        }

        // ---- payments (both families) --------------------------------------------------------

        private class Bill { public JObject Entry; public decimal Open; public string Id; }

        private static List<Bill> OpenBills(Call c, JObject account)
        {
            var bills = new List<Bill>();
            foreach (var p in (account["mob"]?["getCoverPagesAPIOut"]?["coverPage"] as JArray ?? new JArray()).OfType<JObject>())
                bills.Add(new Bill { Entry = p, Id = (string)p["number"], Open = (string)p["isPaid"] == "yes" ? 0 : State.Amount((string)p["openAmount"]) });
            foreach (var i in (account["fix"]?["getInvoicesAPIOut"]?["invoices"] as JArray ?? new JArray()).OfType<JObject>())
                bills.Add(new Bill { Entry = i, Id = (string)i["invoice"]?["number"], Open = (string)i["invoice"]?["paid"] == "PAID" ? 0 : State.Amount((string)i["invoice"]?["dueAmount"]) });
            return bills;
        }

        private static Bill FindBill(List<Bill> bills, string id) =>
            bills.FirstOrDefault(b => b.Id == id || (string)(b.Entry["invoice"] as JObject)?["id"] == id ||
                ((b.Entry["invoice"] as JArray)?.Any(i => (string)i["invoiceId"] == id) ?? false));

        /// <summary>
        /// BLIK (Teldero CPA / Ptp B): a 6-digit code pays (settings.blikBankChoiceCode asks for
        /// the bank first); card (CC / K): a payment page link, or at once with the saved card
        /// (CHARGE); INIT saves the card. The payment completes on the first status check.
        /// </summary>
        private JObject SetPayment(Call c)
        {
            var ids = c.Family == T ? c.All("productId").Select(e => e.Value).ToList() : c.All("invoices/invoiceNumber").Select(e => e.Value).ToList();
            var bills = OpenBills(c, c.Account);
            foreach (var id in ids)
            {
                var bill = FindBill(bills, id);
                if (bill == null || bill.Open <= 0) return c.Fail(140, "Faktura " + id + " jest już opłacona lub nie istnieje.");
            }
            if (ids.Count == 0) return c.Fail(140, "Nie wybrano faktury do zapłaty.");
            var type = c.V("type");
            var blik = type == "CPA" || type == "B";
            var oneClick = c.V("oneClick");
            var quickPay = c.Account["quickPay"] as JObject ?? (JObject)(c.Account["quickPay"] = new JObject());
            var payment = new JObject { ["account"] = c.Account["id"], ["invoices"] = new JArray(ids), ["created"] = State.Now(), ["status"] = "PENDING" };
            var paymentId = NewNumber("P");
            var reply = new JObject { ["paymentId"] = paymentId };
            if (blik)
            {
                var code = c.V("authorizationCode") ?? string.Empty;
                if (code.Length != 6 || !code.All(char.IsDigit)) return new JObject { ["status"] = "NOTCONFIRMED" };
                if (code == (string)c.State.Settings["blikBankChoiceCode"] && string.IsNullOrEmpty(c.V("blikAMKey")))
                    return new JObject
                    {
                        ["status"] = "NOTCONFIRMED_ALIAS_NONUNIQUE",
                        ["blikAMList"] = new JObject { ["blikAM"] = new JArray(
                            new JObject { ["blikAMKey"] = "AM-1", ["blikAMLabel"] = "Bank Pierwszy" },
                            new JObject { ["blikAMKey"] = "AM-2", ["blikAMLabel"] = "Bank Drugi" }) },
                    };
                reply["status"] = "SUCCESS";
            }
            else
            {
                // Teldero INIT/CHARGE; Ptp T = one-click (charge the saved card, or save it now)
                var saved = quickPay["cardData"] != null;
                if (oneClick == "CHARGE" && !saved) return c.Fail(141, "Brak zapisanej karty.");
                var charge = oneClick == "CHARGE" || (oneClick == "T" && saved);
                if (oneClick == "INIT" || (oneClick == "T" && !saved))
                {
                    quickPay["cardData"] = new JObject { ["mask"] = "4242", ["issuer"] = "VISA" };
                    quickPay["clientHashExists"] = true;
                }
                reply["status"] = "SUCCESS";
                if (!charge) reply["redirectUrl"] = c.Http.BaseUrl + "payment/card?paymentId=" + paymentId;
            }
            if (blik) quickPay["blikUIDKeyExists"] = true;
            c.State.Doc["payments"] = c.State.Doc["payments"] ?? new JObject();
            c.State.Doc["payments"][paymentId] = payment;
            c.State.Save();
            return reply;
        }

        private JObject PaymentStatus(Call c)
        {
            var payment = c.State.Doc["payments"]?[c.V("paymentId") ?? string.Empty] as JObject;
            if (payment == null || (string)payment["account"] != (string)c.Account["id"])
                return new JObject { ["status"] = "CANCELED", ["statusDescription"] = "Nie znaleziono płatności" };
            if ((string)payment["status"] == "PENDING") CompletePayment(c.State, payment);
            return new JObject { ["status"] = (string)payment["status"], ["statusDescription"] = "Płatność zakończona" };
        }

        /// <summary>Marks the paid invoices and lowers the fixed-line balance; also used by the card page.</summary>
        public static void CompletePayment(State state, JObject payment)
        {
            var account = state.Account((string)payment["account"]);
            var bills = OpenBills(null, account);
            foreach (var id in payment["invoices"].Select(t => (string)t))
            {
                var bill = FindBill(bills, id);
                if (bill == null || bill.Open <= 0) continue;
                if (bill.Entry["invoice"] is JObject fixInvoice)
                {
                    fixInvoice["paid"] = "PAID";
                    fixInvoice["dueAmount"] = "0.00";
                    foreach (var acc in (account["fix"]?["getBallanceAPIOut"]?["account"] as JArray ?? new JArray()).OfType<JObject>()
                        .Where(a => (string)a["accountId"] == (string)bill.Entry["accountId"] && a["balance"]?["value"] != null))
                        acc["balance"]["value"] = State.Money(State.Amount((string)acc["balance"]["value"]) - bill.Open);
                }
                else
                {
                    bill.Entry["isPaid"] = "yes";
                    bill.Entry["openAmount"] = "0.00";
                }
            }
            payment["status"] = "COMPLETED";
            payment["completed"] = State.Now();
            state.Save();
        }

        private JObject QuickPay(Call c)
        {
            var quickPay = c.Account["quickPay"] as JObject ?? (JObject)(c.Account["quickPay"] = new JObject());
            var reply = new JObject
            {
                [c.Family == T ? "commitionValuesBm" : "commissionValueBm"] = "0.00",
                ["blikUIDKeyExists"] = (bool?)quickPay["blikUIDKeyExists"] == true ? "T" : "N",
                ["clientHashExists"] = quickPay["cardData"] != null ? "T" : "N",
            };
            if (c.V("action") == "DEACTIVATE_CARD")
            {
                quickPay.Remove("cardData");
                quickPay["clientHashExists"] = false;
                c.State.Save();
                reply["status"] = "DEACT_OK";
                reply["clientHashExists"] = "N";
            }
            else if (quickPay["cardData"] != null) reply["cardData"] = quickPay["cardData"];
            return reply;
        }

        // ---- fixed line ------------------------------------------------------------------------

        private JObject InvoiceFile(Call c)
        {
            var id = c.V("invoice/id");
            var exists = (c.Stored("getInvoicesAPIOut")?["invoices"] as JArray)?.Any(i => (string)i["invoice"]?["id"] == id) ?? false;
            if (!exists) return c.NoData();
            return new JObject { ["invoiceUrl"] = c.Http.BaseUrl + "files/fix-invoice?id=" + Uri.EscapeDataString(id) };
        }

        /// <summary>The e-invoice (EDF) address.</summary>
        private JObject ModifyCustomerData(Call c)
        {
            if (c.V("dataItem/itemType") != "EDF_EMAIL") return c.Fail(2, "Nieobsługiwana zmiana");
            var value = c.V("dataItem/itemValue");
            if (string.IsNullOrWhiteSpace(value) || !value.Contains("@")) return c.Fail(3, "Nieprawidłowy adres e-mail");
            var edf = c.Stored("getEDFStatusAPIOut", true);
            edf["type"] = "EDF";
            edf["address"] = value;
            c.State.Save();
            return new JObject { ["caseNumber"] = NewNumber("Z") };
        }

        private JObject CreateCase(Call c)
        {
            var number = NewNumber("AW");
            var cases = Array(c.Stored("getCasesAPIOut", true), "cases");
            cases.Insert(0, new JObject
            {
                ["number"] = number,
                ["type"] = c.V("case/type") ?? "FAULT",
                ["date"] = State.Today(),
                ["description"] = c.V("case/description") ?? c.V("case/subtype"),
                ["status"] = "OPENED",
            });
            c.State.Save();
            return new JObject { ["case"] = new JObject { ["number"] = number } };
        }
    }
}
