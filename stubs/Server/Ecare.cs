// Stand-in for the operator's "ecare" XML API (Teldero mobile, Ptp fixed-line and Ocp user-type
// calls): tells operations apart by the root element of the body, answers from the stored
// account data and stores what a request changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    internal class Call
    {
        public Request Http;
        public XElement In;
        public string Family, InName, OutName;
        public JObject Account, Session;
        public State State;
        public string Code = "0", Desc = string.Empty;
        public JArray Auth;

        /// <summary>The account data section of this family: mob (Teldero), fix (Ptp), ocp.</summary>
        public string Section => Family == "Teldero" ? "mob" : Family == "Ptp" ? "fix" : "ocp";

        /// <summary>Text of a request element by path of unqualified names, e.g. "object/msisdn".</summary>
        public string V(string path)
        {
            var e = In;
            foreach (var part in path.Split('/')) e = e?.Element(part);
            return e?.Value;
        }

        public IEnumerable<XElement> All(string path)
        {
            IEnumerable<XElement> es = new[] { In };
            foreach (var part in path.Split('/')) es = es.Elements(part);
            return es;
        }

        /// <summary>The stored (live, changeable) data of a reply, from the account or the common section.</summary>
        public JObject Stored(string outName = null, bool create = false)
        {
            outName = outName ?? OutName;
            var section = Account?[Section] as JObject;
            if (section?[outName] is JObject own) return own;
            if (create && Account != null)
            {
                if (section == null) Account[Section] = section = new JObject();
                return (JObject)(section[outName] = new JObject());
            }
            return State.Doc["common"]?[Section]?[outName] as JObject;
        }

        /// <summary>A copy of the stored data with its relative dates and {variables} filled in.</summary>
        public JObject Data(string outName = null)
        {
            var stored = Stored(outName);
            return stored == null ? null : (JObject)State.Expand(stored, Account?["vars"] as JObject, Http.BaseUrl);
        }

        public JObject Fail(int code, string desc, JArray auth = null)
        {
            Code = code.ToString(CultureInfo.InvariantCulture);
            Desc = desc;
            Auth = auth;
            return new JObject();
        }

        public JObject NoData() => Fail(10, "Brak danych dla tego konta");
    }

    internal partial class Ecare
    {
        private readonly LocalServer _server;
        private readonly Dictionary<string, Func<Call, JObject>> _handlers = new Dictionary<string, Func<Call, JObject>>();

        /// <summary>Calls signed with the consumer key only (no user): registration and password reset.</summary>
        private static readonly HashSet<string> Anonymous = new HashSet<string>
        {
            "verifyCustomerNumberAPIIn", "resetPasswordAPIIn", "sendRegistrationSmsAPIIn",
            "verifyAuthenticationDataAPIIn", "createCustomerAccountAPIIn", "getOfferForYouAPIIn",
        };

        public Ecare(LocalServer server)
        {
            _server = server;
            Register();
        }

        private void On(string family, string inName, Func<Call, JObject> handler) => _handlers[family + "/" + inName] = handler;

        public Reply Handle(Request r)
        {
            XElement root;
            try { root = XDocument.Parse(r.Text).Root; }
            catch (Exception e) { return Reply.Text("Bad XML: " + e.Message, 400); }

            var inType = RawTypes.InType(root.Name);
            if (inType == null) return new Reply { Status = 501, Note = "no raw class for " + root.Name, Body = System.Text.Encoding.UTF8.GetBytes("Unknown operation " + root.Name) };
            try
            {
                using (var reader = root.CreateReader()) new XmlSerializer(inType).Deserialize(reader);
            }
            catch (Exception e) { return Reply.Text("Request does not match " + inType.Name + ": " + e.Message, 400); }
            var outType = RawTypes.OutType(inType);
            if (outType == null) return new Reply { Status = 501, Note = "no raw Out class for " + root.Name, Body = System.Text.Encoding.UTF8.GetBytes("Unknown operation " + root.Name) };

            var call = new Call
            {
                Http = r, In = root, State = _server.State,
                Family = RawTypes.Family(inType), InName = root.Name.LocalName, OutName = RawTypes.RootName(outType).LocalName,
            };

            // user: the access token of the OAuth header; a missing or stale token is refused
            // with HTTP 403, which the app treats as a lost session
            var hasToken = r.OAuth.ContainsKey("oauth_token");
            (call.Account, call.Session) = _server.User(r);
            if (call.Account == null && (hasToken || !Anonymous.Contains(call.InName)))
                return new Reply { Status = 403, Note = call.InName + ": no valid access token", Body = System.Text.Encoding.UTF8.GetBytes("Forbidden") };

            JObject body;
            lock (_server.State.Lock)
            {
                body = AccountCodeCheck(call) ?? (_handlers.TryGetValue(call.Family + "/" + call.InName, out var h) ? h(call) : Default(call));
            }

            var result = new JObject { ["errorCode"] = call.Code, ["errorDesc"] = call.Desc };
            if (call.Auth != null) result["auth"] = call.Auth;
            body["result"] = result;
            string warnings = null;
            var bytes = RawTypes.Serialize(outType, body, w => { warnings = (warnings == null ? "" : warnings + "; ") + w; _server.Log?.Invoke("  data: " + w); });
            return new Reply
            {
                ContentType = "text/xml; charset=utf-8",
                Body = bytes,
                Note = $"{call.InName} [{call.Account?["id"] ?? "-"}] code {call.Code}",
            };
        }

        /// <summary>Replies that are only read: the account's stored data, or "no data" (10).</summary>
        private static JObject Default(Call c) => c.Data() ?? c.NoData();

        /// <summary>
        /// The account code (errors 11/12/13): some mobile accounts protect chosen operations
        /// with a code. Asked once per session; three wrong codes block it for 15 minutes.
        /// Switched off by setProfileData skipAuthAPI=yes.
        /// </summary>
        private JObject AccountCodeCheck(Call c)
        {
            if (c.Family != "Teldero" || c.Account == null || !(c.Account["accountCode"] is JObject ac)) return null;
            if (!(ac["protect"] as JArray ?? new JArray()).Any(p => (string)p == c.InName)) return null;
            if ((bool?)c.Session["authorized"] == true) return null;
            if ((string)c.Stored("getProfileDataAPIOut")?["profileData"]?["skipAuthAPI"] == "yes") return null;

            var auth = new JObject { ["authName"] = "accountCode" };
            // the app reads isBlocked without its Specified flag, so "no" is sent when the raw enum has it
            if (Enum.GetNames(RawTypes.Find("Teldero", "authIsBlocked") ?? typeof(DayOfWeek)).Contains("no")) auth["isBlocked"] = "no";
            var blockedUntil = (string)ac["blockedUntil"];
            if (blockedUntil != null && DateTime.Parse(blockedUntil, CultureInfo.InvariantCulture) > DateTime.Now)
            {
                auth["isBlocked"] = "yes";
                auth["blockedInfo"] = "Kod dostępu został zablokowany po 3 błędnych próbach. Spróbuj ponownie po " + blockedUntil.Substring(11, 5) + ".";
                return c.Fail(13, "Kod dostępu zablokowany", new JArray(auth));
            }
            var value = c.V("object/auth/authValue");
            if (string.IsNullOrEmpty(value)) return c.Fail(11, "Podaj kod dostępu do konta", new JArray(auth));
            if (value != (string)ac["code"])
            {
                var failures = ((int?)ac["failures"] ?? 0) + 1;
                ac["failures"] = failures;
                if (failures >= 3)
                {
                    ac["failures"] = 0;
                    ac["blockedUntil"] = DateTime.Now.AddMinutes(15).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    auth["isBlocked"] = "yes";
                    auth["blockedInfo"] = "Kod dostępu został zablokowany po 3 błędnych próbach.";
                    c.State.Save();
                    return c.Fail(13, "Kod dostępu zablokowany", new JArray(auth));
                }
                c.State.Save();
                return c.Fail(12, "Nieprawidłowy kod dostępu", new JArray(auth));
            }
            ac["failures"] = 0;
            c.Session["authorized"] = true;
            c.State.Save();
            return null;
        }
    }
}
