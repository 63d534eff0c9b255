// Stand-in for the operator's OAuth 1.0 (PLAINTEXT) login server and its network/SMS
// authentication, as DataModel/UserLayer/UserAuthentication.cs uses them.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    internal class OAuth
    {
        private class Pending
        {
            public string Secret, Verifier, Account, TempLogin, TempPassword, SmsMsisdn, NetMsisdn;
            public int SmsFailures;
        }

        private readonly LocalServer _server;
        private readonly Dictionary<string, Pending> _pending = new Dictionary<string, Pending>();

        public OAuth(LocalServer server) { _server = server; }

        private static string NewToken() => Guid.NewGuid().ToString("N");

        /// <summary>The error body the app reads with DataContractJsonSerializer (AuthJsonObject).</summary>
        private static Reply Error(int code, string description, int status = 400) =>
            Reply.Json(new JObject { ["error"] = code.ToString(), ["error_description"] = description }, status);

        private Pending Find(Request r, out Reply error)
        {
            error = null;
            var rt = r.Query["request_token"] ?? r.Form["request_token"];
            lock (_pending)
                if (rt != null && _pending.TryGetValue(rt, out var p)) return p;
            error = Error(99, "Nieprawidłowy token żądania");
            return null;
        }

        public Reply RequestToken(Request r)
        {
            var token = NewToken();
            var p = new Pending { Secret = NewToken() };
            lock (_pending) _pending[token] = p;
            return Reply.Text($"oauth_token={token}&oauth_token_secret={p.Secret}");
        }

        public Reply UserAuthorization(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            var state = _server.State;
            JObject account;
            lock (state.Lock)
            {
                if (r.Query["auto_login"] != null)
                {
                    // autologin: the temporary credentials of this request token, once the line
                    // was recognised by the network or by an SMS code
                    if (r.Query["auto_login"] != p.TempLogin || r.Query["temp_psd"] != p.TempPassword)
                        return Error(81, "Nie udało się zalogować automatycznie");
                    var msisdn = p.SmsMsisdn != null && p.SmsFailures < 0 ? p.SmsMsisdn : p.NetMsisdn;
                    account = msisdn == null ? null : state.FindAccount(msisdn);
                    if (account == null) return Error(81, "Nie rozpoznano numeru w sieci");
                    if (account["autologin"]?.Value<bool>() == false) return Error(90, "Logowanie automatyczne jest wyłączone");
                }
                else
                {
                    account = state.FindAccount(r.Query["username"]);
                    if (account == null || (string)account["password"] == null || (string)account["password"] != r.Query["password"])
                        return Error(401, "4009");
                }
            }
            p.Account = (string)account["id"];
            p.Verifier = NewToken();
            // the app takes the second value as the verifier (VeryfiTokens(token, verifier))
            return Reply.Text($"oauth_token={r.Query["request_token"]}&oauth_verifier={p.Verifier}");
        }

        public Reply AccessToken(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            var oauth = r.OAuth;
            if (p.Verifier == null || !oauth.TryGetValue("oauth_verifier", out var v) || v != p.Verifier)
                return Error(401, "Nieprawidłowy weryfikator", 401);
            lock (_pending) _pending.Remove(r.Query["request_token"]);
            var token = NewToken();
            var secret = NewToken();
            var state = _server.State;
            lock (state.Lock)
                state.Doc["sessions"][token] = new JObject { ["account"] = p.Account, ["secret"] = secret, ["created"] = State.Now() };
            state.Save();
            return Reply.Text($"oauth_token={token}&oauth_token_secret={secret}");
        }

        public Reply TempPassword(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            p.TempLogin = "auto_" + NewToken().Substring(0, 8);
            p.TempPassword = NewToken().Substring(0, 12);
            // order matters: the app reads the password first, then the login
            return Reply.Text($"temp_psd={p.TempPassword}&login={p.TempLogin}");
        }

        /// <summary>
        /// Recognises the line by the mobile network. Here the network is the data file's
        /// settings.networkMsisdn (the SIM of the phone stand-in); without it the app falls back
        /// to the SMS code.
        /// </summary>
        public Reply NetworkAuth(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            var msisdn = (string)_server.State.Settings["networkMsisdn"];
            if (string.IsNullOrEmpty(msisdn) || _server.State.FindAccount(msisdn) == null)
                return Error(81, "Nie rozpoznano numeru w sieci komórkowej");
            p.NetMsisdn = State.Msisdn(msisdn);
            return Reply.Text("OK");
        }

        public Reply SendSms(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            var account = _server.State.FindAccount(r.Form["msisdn"]);
            if (account == null || (string)account["msisdn"] == null)
                return Error(84, "Ten numer nie należy do sieci operatora");
            p.SmsMsisdn = (string)account["msisdn"];
            p.SmsFailures = 0;
            _server.Log?.Invoke($"SMS to {p.SmsMsisdn}: code {(string)account["smsCode"]}");
            return Reply.Text("OK");
        }

        public Reply SmsAuth(Request r)
        {
            var p = Find(r, out var error);
            if (p == null) return error;
            if (p.SmsMsisdn == null) return Error(85, "Najpierw wyślij kod SMS");
            if (p.SmsFailures >= 3) return Error(86, "Kod zablokowany. Wyślij nowy kod SMS");
            var account = _server.State.FindAccount(p.SmsMsisdn);
            if (r.Form["token"] != (string)account["smsCode"])
            {
                p.SmsFailures++;
                return p.SmsFailures >= 3 ? Error(86, "Błędny kod SMS. Kod został zablokowany") : Error(85, "Błędny kod SMS");
            }
            p.SmsFailures = -1;   // verified
            return Reply.Text("OK");
        }

        public Reply Logout(Request r)
        {
            var token = r.Query["oauth_token"];
            var state = _server.State;
            bool removed;
            lock (state.Lock) removed = token != null && ((JObject)state.Doc["sessions"]).Remove(token);
            if (removed) state.Save();
            return Reply.Text("OK");
        }
    }
}
