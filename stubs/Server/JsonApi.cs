// Stand-in for the operator's JSON endpoints (ODE offers and vouchers, SZO voucher, HoD line
// diagnostics, notifications, login suggestions), the blackout check and the file downloads.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    internal class JsonApi
    {
        private readonly LocalServer _server;

        public JsonApi(LocalServer server) { _server = server; }

        private State State => _server.State;

        private static JObject Body(Request r)
        {
            try { return JObject.Parse(r.Text); } catch { return new JObject(); }
        }

        /// <summary>JSON from the data file without its server-side "_" fields, dates filled in.</summary>
        private static JToken Public(JToken data, Request r, JObject vars = null)
        {
            var copy = State.Expand(data, vars, r.BaseUrl);
            foreach (var p in (copy is JContainer all ? all.DescendantsAndSelf() : new[] { copy }).OfType<JProperty>().Where(p => p.Name.StartsWith("_", StringComparison.Ordinal)).ToList())
                p.Remove();
            return copy;
        }

        private static Reply Error(int status, string description) =>
            Reply.Json(new JObject { ["error"] = status.ToString(CultureInfo.InvariantCulture), ["description"] = description }, status);

        // ---- blackout ---------------------------------------------------------------------------

        /// <summary>200 + moConfiguration = no outage; any other status (here 503) = outage.</summary>
        public Reply BlackoutCheck(Request r)
        {
            var blackout = State.Doc["blackout"] as JObject ?? new JObject();
            if ((bool?)blackout["active"] == true) return Reply.Text("Service unavailable", 503);
            var config = new JObject { ["alerts"] = (bool?)blackout["alerts"] ?? true, ["nszo"] = (bool?)blackout["nszo"] ?? true };
            var type = RawTypes.Find(null, "moConfiguration");
            if (type != null)
                return new Reply { ContentType = "text/xml; charset=utf-8", Body = RawTypes.Serialize(type, config, w => _server.Log?.Invoke("  data: " + w)) };
            return Reply.Text($"<?xml version=\"1.0\" encoding=\"utf-8\"?><moConfiguration><alerts>{RawTypes.Text(config["alerts"])}</alerts><nszo>{RawTypes.Text(config["nszo"])}</nszo></moConfiguration>", 200, "text/xml; charset=utf-8");
        }

        public Reply BlackoutText(Request r) =>
            Reply.Text((string)State.Doc["blackout"]?["text"] ?? "Trwają prace serwisowe.");

        // ---- notifications, login suggestions -------------------------------------------------------

        public Reply Notification(Request r)
        {
            // handed out once, as the alerts are; it stays on the account as deliveredNotification
            var account = State.FindAccount(r.Query["msisdn"]);
            var notification = account?["notification"];
            if (notification == null) return Error(404, "Brak powiadomień");
            lock (State.Lock) { notification.Parent.Remove(); account["deliveredNotification"] = notification; }
            State.Save();
            return Reply.Json(new JObject { ["notification"] = Public(notification, r) });
        }

        /// <summary>Whether a new login is acceptable (4-30 letters, digits, . _ -) and free, with propositions.</summary>
        public Reply LoginChecker(Request r)
        {
            var login = r.Query["login"] ?? string.Empty;
            string status = login.Length < 4 ? "TO_SHORT" : login.Length > 30 ? "TO_LONG"
                : login.All(ch => char.IsLetterOrDigit(ch) || ch == '.' || ch == '_' || ch == '-') ? "VALID" : "INVALID_CHARACTERS";
            var taken = State.FindAccount(login) != null;
            var propositions = new JArray();
            for (int i = 1; taken && propositions.Count < 3; i++)
                if (State.FindAccount(login + i) == null) propositions.Add(login + i);
            return Reply.Json(new JObject
            {
                ["login"] = new JObject
                {
                    ["acceptable"] = new JObject { ["status"] = status, ["description"] = status == "VALID" ? "" : "Login musi mieć od 4 do 30 znaków: litery, cyfry, . _ -" },
                    ["available"] = new JObject { ["status"] = taken ? "NOT_AVAILABLE" : "AVAILABLE", ["propositions"] = propositions },
                },
            });
        }

        // ---- ODE offers ----------------------------------------------------------------------------

        /// <summary>
        /// Offers for the app's ODE screens. Without "key": the offers without a "_key" (logged-in
        /// only ones need isLogged 1/2). With "key" (a voucher/promo code): the offers with that
        /// _key, or 404; an offer whose "_assents" are not all given comes back with the assent
        /// ids to ask for (in the list without "key" the offer itself is held back until they are).
        /// </summary>
        public Reply VerifyPartnersOffers(Request r)
        {
            var body = Body(r);
            var key = (string)body["key"];
            var logged = (int?)body["isLogged"] ?? 0;
            var given = (body["assents"] as JArray ?? new JArray()).Select(t => (string)t).ToList();
            var offers = (State.Doc["common"]?["ode"]?["offers"] as JArray ?? new JArray()).OfType<JObject>()
                .Where(o => key == null ? o["_key"] == null : string.Equals((string)o["_key"], key, StringComparison.OrdinalIgnoreCase))
                .Where(o => logged != 0 || (bool?)o["_loggedOnly"] != true)
                .Where(o => body["segment"] == null || o["_segment"] == null || (string)o["_segment"] == (string)body["segment"])
                .ToList();
            if (offers.Count == 0) return Error(404, key == null ? "Brak ofert" : "Nieprawidłowy kod");
            var missing = offers.SelectMany(o => (o["_assents"] as JArray ?? new JArray()).Select(t => (int)t))
                .Distinct().Where(id => !given.Contains(id.ToString(CultureInfo.InvariantCulture))).ToList();
            // in the list (no key) an offer waits for its consents: held back, its consents asked for
            var shown = key != null ? offers : offers.Where(o => !(o["_assents"] as JArray ?? new JArray()).Any(t => missing.Contains((int)t))).ToList();
            var reply = new JObject { ["partnerOfferList"] = new JArray(shown.Select(o => Public(o, r))) };
            if (missing.Count > 0)
            {
                reply["assents"] = new JArray(missing);
                reply["assentList"] = new JArray(missing.Select(id => new JObject { ["id"] = id, ["isMandatory"] = "true" }));
            }
            return Reply.Json(reply);
        }

        public Reply VoucherForOffering(Request r)
        {
            var body = Body(r);
            var id = ((int?)body["id"] ?? 0).ToString(CultureInfo.InvariantCulture);
            var voucher = State.Doc["common"]?["ode"]?["vouchers"]?[id];
            if (voucher == null) return Error(404, "Ta oferta nie ma vouchera");
            return Reply.Json(new JObject { ["product"] = new JObject { ["id"] = int.Parse(id, CultureInfo.InvariantCulture), ["voucher"] = Public(voucher, r) } });
        }

        public Reply RegisterCustomerOrder(Request r)
        {
            var body = Body(r);
            if (string.IsNullOrEmpty((string)body["offerID"])) return Error(400, "Brak identyfikatora oferty");
            lock (State.Lock)
            {
                var orders = State.Doc["orders"] as JArray ?? (JArray)(State.Doc["orders"] = new JArray());
                body["date"] = State.Now();
                orders.Add(body);
            }
            State.Save();
            return Reply.Json(new JObject { ["description"] = "" });
        }

        // ---- SZO voucher, HoD (OAuth-signed) -------------------------------------------------------------

        public Reply SzoVoucher(Request r)
        {
            var (account, _) = _server.User(r);
            if (account == null) return Error(403, "Brak autoryzacji");
            var body = Body(r);
            if ((string)body["customerType"] == "MOB" && string.IsNullOrEmpty((string)body["accountId"]))
                return Reply.Json(new JObject { ["responseStatus"] = "ERROR", ["errorCode"] = "11" });
            var code = "SZO-" + new Random().Next(100000, 999999).ToString(CultureInfo.InvariantCulture);
            var voucher = new JObject
            {
                ["responseStatus"] = "SUCCESS",
                ["code"] = code,
                ["codeStatus"] = "ACTIVE",
                ["createDate"] = State.Today(),
                ["validtyDate"] = DateTime.Today.AddDays(7).ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture),
            };
            lock (State.Lock)
            {
                var codes = account["szoCodes"] as JArray ?? (JArray)(account["szoCodes"] = new JArray());
                codes.Add(voucher);
            }
            State.Save();
            return Reply.Json(voucher);
        }

        /// <summary>Line status, telediagnosis and upgrade pre-qualification from the account's fix.hod data;
        /// a list there holds one answer per tested service (its _productNumber), else the same for all.</summary>
        public Reply Hod(Request r, string part)
        {
            var (account, _) = _server.User(r);
            if (account == null) return Error(403, "Brak autoryzacji");
            var data = account["fix"]?["hod"]?[part];
            if (data is JArray perService)
                data = perService.FirstOrDefault(d => (string)d["_productNumber"] == (string)Body(r)["productNumber"]);
            if (data == null) return Reply.Json(new JObject { ["status"] = "Error", ["description"] = "Diagnostyka niedostępna dla tej usługi" });
            return Reply.Json(Public(data, r));
        }

        // ---- files ------------------------------------------------------------------------------------------

        /// <summary>The mobile invoice PDF, made from the cover page and its lines (authenticated GET).</summary>
        public Reply MobileInvoicePdf(Request r)
        {
            var (account, _) = _server.User(r);
            if (account == null) return Reply.Text("Forbidden", 403);
            var id = r.Query["id"];
            var vars = account["vars"] as JObject;
            var page = (account["mob"]?["getCoverPagesAPIOut"]?["coverPage"] as JArray)?.OfType<JObject>()
                .FirstOrDefault(p => (string)p["number"] == id || ((p["invoice"] as JArray)?.Any(i => (string)i["invoiceId"] == id) ?? false));
            if (page == null) return Reply.NotFound();
            page = (JObject)State.Expand(page, vars);
            var lines = new System.Collections.Generic.List<string>
            {
                "Faktura " + page["number"],
                "Klient: " + account["name"] + ", numer " + account["msisdn"],
                "Data wystawienia: " + page["documentDate"] + "   Termin platnosci: " + page["dueDate"],
                "",
            };
            foreach (var inv in (page["invoice"] as JArray ?? new JArray()).OfType<JObject>())
            {
                lines.Add($"{inv["documentDesc"]} {inv["invoiceId"]}: {inv["amount"]} zl");
                var invoiceLines = State.Expand(account["mob"]?["getInvoiceLinesAPIOut"]?[(string)inv["invoiceId"]] ?? new JObject(), vars);
                foreach (var line in (invoiceLines["invoiceLine"] as JArray ?? new JArray()).OfType<JObject>())
                    lines.Add($"   {line["msisdn"]}  {line["description"]}: abonament {line["subscriptionAmount"]}, ponad {line["overAmount"]}, razem {line["grossAmount"]} zl");
            }
            lines.Add("");
            lines.Add("Do zaplaty: " + page["amount"] + " zl   Pozostalo: " + page["openAmount"] + " zl");
            return new Reply { ContentType = "application/pdf", Body = Files.Pdf(lines) };
        }

        /// <summary>The fixed-line invoice: a ZIP holding its PDF (authenticated GET).</summary>
        public Reply FixInvoiceZip(Request r)
        {
            var (account, _) = _server.User(r);
            if (account == null) return Reply.Text("Forbidden", 403);
            var id = r.Query["id"];
            var entry = (account["fix"]?["getInvoicesAPIOut"]?["invoices"] as JArray)?.OfType<JObject>()
                .FirstOrDefault(i => (string)i["invoice"]?["id"] == id);
            if (entry == null) return Reply.NotFound();
            var inv = State.Expand(entry["invoice"], account["vars"] as JObject);
            var lines = new[]
            {
                "Faktura " + inv["number"] + " (" + inv["type"] + ")",
                "Klient: " + account["name"] + ", konto " + entry["accountId"],
                "Data wystawienia: " + inv["issueDate"] + "   Termin platnosci: " + inv["paymentDueDate"],
                "",
                "Kwota brutto: " + inv["grossAmount"] + " zl",
                "Pozostalo do zaplaty: " + inv["dueAmount"] + " zl",
                "Status: " + ((string)inv["paid"] == "PAID" ? "oplacona" : "nieoplacona"),
            };
            var name = "faktura_" + ((string)inv["number"] ?? id).Replace('/', '_') + ".pdf";
            return new Reply { ContentType = "application/zip", Body = Files.Zip(name, Files.Pdf(lines)) };
        }

        public Reply Banner(Request r) =>
            new Reply { ContentType = "image/png", Body = Files.Png(320, 120, (r.Query["name"] ?? "").GetHashCode()) };

        /// <summary>The card payment page the app opens in the browser; visiting it completes the payment.</summary>
        public Reply CardPage(Request r)
        {
            JObject payment;
            lock (State.Lock)
            {
                payment = State.Doc["payments"]?[r.Query["paymentId"] ?? ""] as JObject;
                if (payment != null && (string)payment["status"] == "PENDING") Ecare.CompletePayment(State, payment);
            }
            return Reply.Text(payment == null
                ? "<html><body><h1>Nie znaleziono platnosci</h1></body></html>"
                : "<html><body><h1>Platnosc kartą zakończona</h1><p>Możesz wrócić do aplikacji.</p></body></html>", payment == null ? 404 : 200, "text/html; charset=utf-8");
        }
    }
}
