// Stand-in for the operator's servers (mapi, am, www and apiint hosts) as one plain HTTP server on
// 127.0.0.1; the app reaches it through its LOCAL_SERVER setting. Routes by the URL paths the app uses.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace QuareLix.Server
{
    public class Request
    {
        public string Method;
        public string Path;
        public NameValueCollection Query;
        public byte[] Body;
        public NameValueCollection Headers;
        public string BaseUrl;   // "http://127.0.0.1:PORT/", as the app addressed the server

        public string Text => Encoding.UTF8.GetString(Body ?? new byte[0]).TrimStart('\uFEFF');
        public NameValueCollection Form => HttpUtility.ParseQueryString(Text);

        /// <summary>The fields of an "Authorization: OAuth k="v", ..." header.</summary>
        public Dictionary<string, string> OAuth
        {
            get
            {
                var h = Headers["Authorization"] ?? string.Empty;
                return Regex.Matches(h, "(\\w+)=\"([^\"]*)\"").Cast<Match>()
                    .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);
            }
        }
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType = "text/plain; charset=utf-8";
        public byte[] Body = new byte[0];
        public string Note;

        public static Reply Text(string text, int status = 200, string type = "text/plain; charset=utf-8") =>
            new Reply { Status = status, ContentType = type, Body = Encoding.UTF8.GetBytes(text ?? string.Empty) };
        public static Reply Json(Newtonsoft.Json.Linq.JToken json, int status = 200) =>
            Text(json.ToString(Newtonsoft.Json.Formatting.None), status, "application/json; charset=utf-8");
        public static Reply NotFound() => Text("Not found", 404);
    }

    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly Task _loop;

        public int Port { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";
        public State State { get; }
        public Action<string> Log { get; set; } = Console.WriteLine;

        internal readonly OAuth OAuthApi;
        internal readonly Ecare EcareApi;
        internal readonly JsonApi JsonEndpoints;

        private LocalServer(int port, string dataFile)
        {
            Port = port == 0 ? FreePort() : port;
            State = new State(dataFile);
            OAuthApi = new OAuth(this);
            EcareApi = new Ecare(this);
            JsonEndpoints = new JsonApi(this);
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _loop = Task.Run(Loop);
        }

        /// <summary>
        /// Starts the server on 127.0.0.1:port (0 = any free port) with its state in dataFile,
        /// which it reads and writes back. Dispose stops it.
        /// </summary>
        public static LocalServer Start(int port, string dataFile) => new LocalServer(port, dataFile);

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private async Task Loop()
        {
            while (!_stop.IsCancellationRequested)
            {
                HttpListenerContext ctx;
                try { ctx = await _listener.GetContextAsync(); }
                catch { break; }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            Reply reply;
            var req = new Request
            {
                Method = ctx.Request.HttpMethod,
                Path = ctx.Request.Url.AbsolutePath,
                Query = HttpUtility.ParseQueryString(ctx.Request.Url.Query),
                Headers = ctx.Request.Headers,
                BaseUrl = "http://" + ctx.Request.Url.Authority + "/",
            };
            try
            {
                using (var ms = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(ms);
                    req.Body = ms.ToArray();
                }
                reply = Route(req) ?? Reply.NotFound();
            }
            catch (Exception e)
            {
                reply = Reply.Text("Server error: " + e.Message, 500);
                reply.Note = e.ToString();
            }
            Log?.Invoke($"{req.Method} {req.Path} -> {reply.Status}{(reply.Note != null ? " " + reply.Note : "")}");
            try
            {
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = reply.Body.Length;
                ctx.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Log?.Invoke("reply failed: " + e.Message);
            }
        }

        private Reply Route(Request r)
        {
            var p = r.Path.TrimEnd('/');
            switch (r.Method + " " + p)
            {
                // ecare XML API: one dispatcher, by the root element of the body
                case "POST /api2/endpoint/services/ecare":
                case "POST /api2/endpoint/services/usertype":
                case "POST /api2/endpoint/services/ecare/alerts":
                case "POST /api2/endpoint/services":
                    return EcareApi.Handle(r);
                // OAuth and network/SMS login
                case "POST /opensso/resources/1/oauth/get_request_token": return OAuthApi.RequestToken(r);
                case "GET /opensso/resources/1/oauth/RestUserAuthorization": return OAuthApi.UserAuthorization(r);
                case "POST /opensso/resources/1/oauth/get_access_token": return OAuthApi.AccessToken(r);
                case "GET /ocp/services/rest/get_temp_psd": return OAuthApi.TempPassword(r);
                case "GET /ocp/services/rest/authenticate": return OAuthApi.NetworkAuth(r);
                case "POST /ocp/services/rest/send_auth_sms": return OAuthApi.SendSms(r);
                case "POST /ocp/services/rest/authenticate_sms": return OAuthApi.SmsAuth(r);
                case "GET /opensso/oauth/delete_access_token.jsp": return OAuthApi.Logout(r);
                // blackout
                case "GET /opensso_live": return JsonEndpoints.BlackoutCheck(r);
                case "GET /ocp/gear/infoportal/niedostepnosc_api.jsp": return JsonEndpoints.BlackoutText(r);
                // JSON
                case "GET /api/endpoint/services/rest/notification": return JsonEndpoints.Notification(r);
                case "GET /ocp/gear/profile/login_checker": return JsonEndpoints.LoginChecker(r);
                case "POST /ODE/inventoryAPI/v1/verifyPartnersOffers": return JsonEndpoints.VerifyPartnersOffers(r);
                case "POST /ODE/inventoryAPI/v1/voucherForOffering": return JsonEndpoints.VoucherForOffering(r);
                case "POST /ODE/inventoryAPI/v1/registerCustomerOrder": return JsonEndpoints.RegisterCustomerOrder(r);
                case "POST /srody/v1/orderCode": return JsonEndpoints.SzoVoucher(r);
                case "POST /hod/line/status": return JsonEndpoints.Hod(r, "lineStatus");
                case "POST /hod/telediagnose": return JsonEndpoints.Hod(r, "telediagnose");
                case "POST /hod/prekwalifikacja": return JsonEndpoints.Hod(r, "prequalification");
                // files
                case "GET /files/invoice": return JsonEndpoints.MobileInvoicePdf(r);
                case "GET /files/fix-invoice": return JsonEndpoints.FixInvoiceZip(r);
                case "GET /files/banner": return JsonEndpoints.Banner(r);
                case "GET /payment/card": return JsonEndpoints.CardPage(r);
            }
            return null;
        }

        /// <summary>The account and session behind the request's oauth_token, or nulls.</summary>
        internal (Newtonsoft.Json.Linq.JObject account, Newtonsoft.Json.Linq.JObject session) User(Request r)
        {
            r.OAuth.TryGetValue("oauth_token", out var token);
            lock (State.Lock)
            {
                var session = State.Session(token);
                if (session == null) return (null, null);
                // PLAINTEXT signature: consumer secret %26 token secret
                var sig = r.OAuth.TryGetValue("oauth_signature", out var s) ? s : string.Empty;
                if (!sig.EndsWith("%26" + (string)session["secret"], StringComparison.Ordinal)) return (null, null);
                return (State.Account((string)session["account"]), session);
            }
        }

        public void Dispose()
        {
            _stop.Cancel();
            try { _listener.Stop(); _listener.Close(); } catch { }
            try { _loop.Wait(2000); } catch { }
        }
    }
}
