/*
 * Signs a user in against an OAuth 1.0 server with PLAINTEXT signatures through three public flows
 * that chain private HTTP steps. The first uses a login and password (request token, credential
 * check, access token). The second logs in automatically (request token, temporary password,
 * network check, credential check with that password, access token), and the third runs only its
 * last two steps. Each step fills in the credential's token fields and mResult and returns it, and
 * a flow moves on only while mResult is OK, so the caller sees the first failure. All requests but
 * logout share the static cookie container, which the first two flows reset.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Linq;
using Xamarin.Forms;

namespace QuareLix.DataModel.UserLayer
{
    /// <summary>
    /// Holds only static members; instances are created solely as the tag object passed to Log.
    /// </summary>
    public class UserAuthentication
    {
        /// <summary>
        /// Shared cookie store for every sign-in request. Each HttpClientHandler takes the
        /// container present when it is built, so replacing this field in _deleteCookies affects
        /// only handlers created afterwards.
        /// </summary>
        public static CookieContainer mCookies = new CookieContainer();

        /// <summary>
        /// Returns whole seconds since the Unix epoch as text, the form OAuth 1.0 expects for
        /// oauth_timestamp.
        /// </summary>
        private static string _getAuthTimeStamp()
        {
            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The cast to int drops the fraction, e.g. 5250 ms after the epoch gives "5".
            return ((int)((DateTime.UtcNow - origin).TotalMilliseconds / 1000)).ToString();
        }

        /// <summary>
        /// Makes oauth_nonce unique per request even within one second by appending a fresh GUID to
        /// the timestamp, e.g. "5" plus a 36-character GUID string gives 37 characters.
        /// </summary>
        private static string _getAuthNonce(string timeStamp)
        {
            return timeStamp + Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Sign-in with a login and password entered by the user. Returns OK with request, verifier
        /// and access tokens filled in, or the result of the first step that failed.
        /// </summary>
        public static async Task<UserApiCredential> GetUserApiCredential(string userLogin, string userPassword)
        {
            // In developer mode two fixed test pairs return an OK credential without any request;
            // every other pair falls through to the real flow.
            if (GlobalSettings.DeveloperMode)
            {
                var testResult = await IsTestUser(userLogin, userPassword);
                if (testResult != null)
                {
                    return testResult;
                }
            }
            // Must come before the first request so that the handlers built by the following steps
            // pick up the new, empty container.
            _deleteCookies();

            var result = new UserApiCredential
            {
                mUserLoginPassword = new UserLoginPass(userLogin, userPassword)
            };

            // Each later step reads what the previous one stored (the request token, then the
            // verifier tokens), which is why it runs only after an OK result.
            result = await _getRequestToken(result);
            if (result.mResult == AuthorizationResult.OK)
                result = await _restUserAuth(result);

            if (result.mResult == AuthorizationResult.OK)
                result = await _getAccessToken(result);

            return result;
        }

        /// <summary>
        /// Automatic sign-in with no user input: the server hands out a temporary login pair for
        /// the request token, which is then submitted with auto_login. When _networkAuth returns
        /// NET_AUTH_SMS the chain stops there, and the returned credential still holds the request
        /// token that SendAuthSms and SmsAuth read.
        /// </summary>
        public static async Task<UserApiCredential> GetUserApiCredential()
        {
            _deleteCookies();

            var result = new UserApiCredential();

            result = await _getRequestToken(result);
            // Fills mUserLoginPassword with the temporary pair that _restUserAuth sends later.
            if (result.mResult == AuthorizationResult.OK)
                result = await _getTempPassword(result);

            if (result.mResult == AuthorizationResult.OK)
                result = await _networkAuth(result);

            // With autoLogin true the pair goes out as auto_login and temp_psd instead of username
            // and password.
            if (result.mResult == AuthorizationResult.OK)
                result = await _restUserAuth(result, true);

            if (result.mResult == AuthorizationResult.OK)
                result = await _getAccessToken(result);

            return result;
        }

        /// <summary>
        /// Runs only the credential check and access-token steps for a credential that already
        /// carries a request token and a login pair. Cookies are not reset here, so whatever
        /// earlier calls stored in mCookies is sent again. mRequestTokens and mUserLoginPassword
        /// must not be null, because _restUserAuth reads both while building its URL, before its
        /// try block.
        /// </summary>
        public static async Task<UserApiCredential> GetUserApiCredential(UserApiCredential userApiCred)
        {
            var result = userApiCred;
            // autoLogin is passed, so the stored pair is sent as auto_login and temp_psd.
            result = await _restUserAuth(result, true);

            if (result.mResult == AuthorizationResult.OK)
                result = await _getAccessToken(result);

            return result;
        }

        /// <summary>
        /// First OAuth step: a POST carrying only the consumer key. It reads a form-encoded body
        /// whose first two fields become the request token and its secret. A 404 or a transport
        /// error gives NO_INTERNET, and other failing codes and other exceptions give OTHER.
        /// mRequestTokens is null after any failure.
        /// </summary>
        private static async Task<UserApiCredential> _getRequestToken(UserApiCredential userApiCred)
        {
            var toReturn = userApiCred;
            var timeStamp = _getAuthTimeStamp();
            var nonce = _getAuthNonce(timeStamp);
            // The PLAINTEXT signature is the consumer secret, an encoded '&' (%26), then the token
            // secret. No token exists yet, so it ends right after %26. "oob" is the OAuth
            // out-of-band value, meaning no callback URL.
            var oAuthHeader =
                        "oauth_signature_method=\"PLAINTEXT\", oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\"" +
                        ", oauth_timestamp=\"" + timeStamp + "\"" +
                        ", oauth_nonce=\"" + nonce + "\"" +
                        ", oauth_version=\"1.0\"" +
                        ", oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26\"" +
                        ", oauth_callback=\"oob\"";
            try
            {
                // Cancels the send after GlobalSettings.DefaultTimeOut. The cancellation exception
                // is not an HttpRequestException, so a timeout lands in the general catch as
                // OTHER.
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    // Binding the handler to mCookies keeps cookies set by this response for the
                    // following steps.
                    using (HttpClientHandler handler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies })
                    {
                        using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(GlobalSettings.OAuthUrlGetReqToken)))
                        {
                            using (HttpClient httpClient = new HttpClient(handler))
                            {
                                request.Headers.Authorization = new AuthenticationHeaderValue("OAuth", oAuthHeader);
                                using (HttpResponseMessage response = await httpClient.SendAsync(request, CTS.Token))
                                {
                                    if (response.IsSuccessStatusCode)
                                    {
                                        var content = await ReadAndReturnSteram(response);
                                        // Only the position counts, not the key name: field 0 is
                                        // taken as the token and field 1 as the secret, e.g.
                                        // "oauth_token=ab&oauth_token_secret=cd" gives "ab" and
                                        // "cd". A body with a single field throws here and ends as
                                        // OTHER.
                                        var token = TryExtractToken(content, 0);
                                        var tokenSecret = TryExtractToken(content, 1);

                                        toReturn.mRequestTokens = new RequestTokens(token, tokenSecret);
                                        toReturn.mResult = AuthorizationResult.OK;
                                    }
                                    else
                                    {
                                        // Only 404 is reported as a connectivity problem; any
                                        // other failing status, such as 401 or 500, becomes OTHER.
                                        if ((int)response.StatusCode == 404)
                                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                                        else
                                            toReturn.mResult = AuthorizationResult.OTHER;
                                        toReturn.mRequestTokens = null;

                                        Log.d(new UserAuthentication(), "OAuthServerIssue, wrong http code" + response.StatusCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                toReturn.mRequestTokens = null;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                toReturn.mRequestTokens = null;
                Log.e(new UserAuthentication(), "OAuthServerIssue", e);
            }
            return toReturn;
        }

        /// <summary>
        /// Second step: a GET that submits the login pair with the request token and, on 2xx,
        /// stores the first two body fields as the verifier token and its secret. Status 400 is
        /// read as a rejection whose JSON body _analyzeAuthError turns into BAD_LOGIN_PASSWORD,
        /// NET_AUTH_SMS or a similar result. Other failing statuses follow the same 404-or-OTHER
        /// rule as the first step.
        /// </summary>
        private static async Task<UserApiCredential> _restUserAuth(UserApiCredential userApiCred, bool autoLogin = false)
        {
            var toReturn = userApiCred;
            HttpRequestMessage request;
            if (autoLogin)
            {
                // Login and password are URL-encoded so that characters such as '&' or '+' cannot
                // break the query string; the request token is appended as it came from the
                // server.
                request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthUrlRest + "?auto_login=" +
                                                      WebUtility.UrlEncode(toReturn.mUserLoginPassword.mLogin) +
                                                      "&temp_psd=" +
                                                      WebUtility.UrlEncode(toReturn.mUserLoginPassword.mPassword) +
                                                      "&request_token=" + toReturn.mRequestTokens.mRequestToken));
            }
            else
            {
                request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthUrlRest + "?username=" +
                                                      WebUtility.UrlEncode(toReturn.mUserLoginPassword.mLogin) +
                                                      "&password=" +
                                                      WebUtility.UrlEncode(toReturn.mUserLoginPassword.mPassword) +
                                                      "&request_token=" + toReturn.mRequestTokens.mRequestToken));
            }
            // Every exception from the send is caught below, so the Dispose after the try block is
            // reached on every path.
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    using (HttpClientHandler handler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies })
                    {
                        using (HttpClient httpClient = new HttpClient(handler))
                        {
                            using (HttpResponseMessage response = await httpClient.SendAsync(request, CTS.Token))
                            {
                                // A 400 response is let through so its error body can be read; any
                                // other non-2xx status skips the body.
                                if (response.IsSuccessStatusCode || (int)response.StatusCode == 400)
                                {
                                    var content = await ReadAndReturnSteram(response);
                                    if (response.IsSuccessStatusCode)
                                    {
                                        var token = TryExtractToken(content, 0);
                                        var tokenSecret = TryExtractToken(content, 1);
                                        toReturn.mVeryfiTokens = new VeryfiTokens(token, tokenSecret);
                                        toReturn.mResult = AuthorizationResult.OK;
                                    }
                                    else if ((int)response.StatusCode == 400)
                                    {
                                        toReturn.mVeryfiTokens = null;
                                        // mResult here comes only from the parsed body, e.g. an
                                        // mErrorDescription of "4009" yields BAD_LOGIN_PASSWORD.
                                        toReturn = _analyzeAuthError(toReturn, content);
                                    }
                                }
                                else
                                {
                                    toReturn.mVeryfiTokens = null;
                                    if ((int)response.StatusCode == 404)
                                        toReturn.mResult = AuthorizationResult.NO_INTERNET;
                                    else
                                        toReturn.mResult = AuthorizationResult.OTHER;

                                    Log.d(new UserAuthentication(),
                                        "OAuthServerIssue, wrong http code " + response.StatusCode);
                                }
                            }
                        }
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                toReturn.mRequestTokens = null;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mVeryfiTokens = null;
                toReturn.mResult = AuthorizationResult.OTHER;
                Log.e(new UserAuthentication(), "OAuthServerIssue ", e);
            }
            // The request is disposed by hand rather than with using because each branch above
            // assigns it before the try block.
            request.Dispose();
            return toReturn;
        }

        /// <summary>
        /// Final step: trades the request token and verifier for access tokens. The request token
        /// goes both into the oauth_token header field and into the query string. Requires
        /// mRequestTokens and mVeryfiTokens from the earlier steps, and on 2xx stores the first two
        /// body fields in mAccessTokens.
        /// </summary>
        private static async Task<UserApiCredential> _getAccessToken(UserApiCredential userApiCred)
        {
            var toReturn = userApiCred;
            var timeStamp = _getAuthTimeStamp();
            var nonce = _getAuthNonce(timeStamp);
            // The signature now adds the request token secret after %26, e.g. consumer secret S
            // and token secret T give "S%26T".
            var oAuthHeader =
                        "oauth_signature_method=\"PLAINTEXT\", oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\"" +
                        ", oauth_token=\"" + toReturn.mRequestTokens.mRequestToken + "\"" +
                        ", oauth_verifier=\"" + toReturn.mVeryfiTokens.mVeryfiToken + "\"" +
                        ", oauth_timestamp=\"" + timeStamp + "\"" +
                        ", oauth_nonce=\"" + nonce + "\"" +
                        ", oauth_version=\"1.0\"" +
                        ", oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26" + userApiCred.mRequestTokens.mSecretToken + "\"" +
                        ", oauth_callback=\"oob\"";
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    using (HttpClientHandler handler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies })
                    {
                        using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(GlobalSettings.OAuthUrlGetAccessToken + "?request_token=" + userApiCred.mRequestTokens.mRequestToken)))
                        {
                            using (HttpClient httpClient = new HttpClient(handler))
                            {
                                request.Headers.Authorization = new AuthenticationHeaderValue("OAuth", oAuthHeader);
                                using (HttpResponseMessage response = await httpClient.SendAsync(request, CTS.Token))
                                {
                                    if (response.IsSuccessStatusCode)
                                    {
                                        var content = await ReadAndReturnSteram(response);

                                        var token = TryExtractToken(content, 0);
                                        var tokenSecret = TryExtractToken(content, 1);

                                        toReturn.mAccessTokens = new AccessTokens(token, tokenSecret);
                                        toReturn.mResult = AuthorizationResult.OK;
                                    }
                                    else
                                    {
                                        if ((int)response.StatusCode == 404)
                                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                                        else
                                            toReturn.mResult = AuthorizationResult.OTHER;

                                        toReturn.mAccessTokens = null;
                                        Log.d(new UserAuthentication(),
                                            "OAuthServerIssue, wrong http code " + response.StatusCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                toReturn.mAccessTokens = null;
                Log.e(new UserAuthentication(), "OAuthServerIssue ", e);
            }
            return toReturn;
        }

        /// <summary>
        /// Asks for a temporary login pair bound to the request token, signed like the
        /// request-token call with no token secret. On failure mUserLoginPassword is cleared and
        /// the result comes from the error body, with 404 overriding it as NO_INTERNET.
        /// </summary>
        private static async Task<UserApiCredential> _getTempPassword(UserApiCredential userApiCred)
        {
            var toReturn = userApiCred;
            // Client, request and response are disposed in the finally block rather than with
            // using, so response starts as null to show whether SendAsync returned one.
            var tempClientHandler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies };
            var httpClient = new HttpClient(tempClientHandler);
            var request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthUrlGetTempPass + "?request_token=" + userApiCred.mRequestTokens.mRequestToken));
            HttpResponseMessage response = null;
            var timeStamp = _getAuthTimeStamp();
            var nonce = _getAuthNonce(timeStamp);
            var oAuthHeader =
                        "oauth_signature_method=\"PLAINTEXT\", oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\"" +
                        ", oauth_timestamp=\"" + timeStamp + "\"" +
                        ", oauth_nonce=\"" + nonce + "\"" +
                        ", oauth_version=\"1.0\"" +
                        ", oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26\"" +
                        ", oauth_callback=\"oob\"";
            request.Headers.Authorization = new AuthenticationHeaderValue("OAuth", oAuthHeader);
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    response = await httpClient.SendAsync(request, CTS.Token);

                    // The body is read before the status is checked because both branches use it.
                    var content = await ReadAndReturnSteram(response);
                    if (response.IsSuccessStatusCode)
                    {
                        // The field order is reversed compared with the token steps: field 0 is
                        // the password and field 1 the login.
                        var password = TryExtractToken(content, 0);
                        var login = TryExtractToken(content, 1);
                        toReturn.mUserLoginPassword = new UserLoginPass(login, password);
                        toReturn.mResult = AuthorizationResult.OK;
                    }
                    else
                    {
                        toReturn = _analyzeAuthError(toReturn, content);
                        toReturn.mUserLoginPassword = null;
                        // This check runs after _analyzeAuthError, so a 404 replaces whatever
                        // result the body produced.
                        if ((int)response.StatusCode == 404)
                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                        Log.d(new UserAuthentication(),
                            "OAuthServerIssue, wrong http code" + response.StatusCode);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                toReturn.mUserLoginPassword = null;
                Log.e(new UserAuthentication(), "OAuthServerIssue ", e);
            }
            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
                request.Dispose();
                httpClient.Dispose();
            }
            return toReturn;
        }

        /// <summary>
        /// Network check within the automatic flow. If the platform's Wi-Fi service reports a Wi-Fi
        /// connection, no request is sent and NET_AUTH_SMS is returned with an empty description,
        /// which stops the chain. Otherwise a GET with the request token is sent. A 2xx gives OK
        /// without reading the body. Any other status is decoded by _analyzeAuthError, where error
        /// codes 80, 81 or 83 also give NET_AUTH_SMS.
        /// </summary>
        private static async Task<UserApiCredential> _networkAuth(UserApiCredential userAppCred)
        {
            var toReturn = userAppCred;
            //Network check before
            if (DependencyService.Get<INetworkWifiManager>(DependencyFetchTarget.GlobalInstance).CheckIsWifiConnected())
            {
                // DependencyFetchTarget.GlobalInstance makes DependencyService return the single
                // shared instance of the registered platform implementation.
                toReturn.mResult = AuthorizationResult.NET_AUTH_SMS;
                toReturn.mInternalErrorDesc = string.Empty;
                Log.d(null, "Wifi on, force sms auth");
                return toReturn;
            }

            var tempClientHandler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies };
            var httpClient = new HttpClient(tempClientHandler);
            var request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthUrlNetAuth + "?request_token=" + userAppCred.mRequestTokens.mRequestToken));
            HttpResponseMessage response = null;
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    response = await httpClient.SendAsync(request, CTS.Token);

                    // Only the status decides success; the body is read only when the call fails.
                    if (response.IsSuccessStatusCode)
                    {
                        toReturn.mResult = AuthorizationResult.OK;
                        Log.d(null, "Net Auth OK");
                    }
                    else
                    {
                        var content = await ReadAndReturnSteram(response);
                        toReturn = _analyzeAuthError(toReturn, content);
                        if ((int)response.StatusCode == 404)
                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                        Log.d(null, "OAuthServerIssue, wrong http code" + response.StatusCode);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                Log.e(null, "OAuthServerIssue ", e);
            }
            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
                request.Dispose();
                httpClient.Dispose();
            }
            return toReturn;
        }

        /// <summary>
        /// Posts the URL-encoded msisdn and the request token as a form body. It needs
        /// mRequestTokens and the cookies from the earlier steps, and does not reset them. A 2xx
        /// gives OK; other statuses are decoded by _analyzeAuthError, with 404 forced to
        /// NO_INTERNET.
        /// </summary>
        public static async Task<UserApiCredential> SendAuthSms(string msisdn, UserApiCredential userApiCred)
        {
            var toReturn = userApiCred;
            var tempClientHandler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies };
            var httpClient = new HttpClient(tempClientHandler);
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(GlobalSettings.OAuthUrlSendAuthSms));

            HttpResponseMessage response = null;
            request.Content =
                new StringContent("msisdn=" + WebUtility.UrlEncode(msisdn) + "&request_token=" + userApiCred.mRequestTokens.mRequestToken,
                    Encoding.UTF8, "application/x-www-form-urlencoded");
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    response = await httpClient.SendAsync(request, CTS.Token);
                    if (response.IsSuccessStatusCode)
                    {
                        toReturn.mResult = AuthorizationResult.OK;
                        Log.d(null, "Send Auth Sms OK");
                    }
                    else
                    {
                        var content = await ReadAndReturnSteram(response);
                        toReturn = _analyzeAuthError(toReturn, content);
                        if ((int)response.StatusCode == 404)
                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                        Log.d(null, "OAuthServerIssue, wrong http code" + response.StatusCode);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                Log.e(new UserAuthentication(), "OAuthServerIssue ", e);
            }
            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
                request.Dispose();
                httpClient.Dispose();
            }
            return toReturn;
        }

        /// <summary>
        /// Posts token with the request token as a form body, handled like SendAuthSms. A rejected
        /// token comes back through _analyzeAuthError, e.g. error 85 gives WRONG_SMS_TOKEN and 86
        /// gives WRONG_SMS_TOKEN_BLOCKED.
        /// </summary>
        public static async Task<UserApiCredential> SmsAuth(string token, UserApiCredential userApiCred)
        {
            var toReturn = userApiCred;
            var tempClientHandler = new HttpClientHandler() { CookieContainer = UserAuthentication.mCookies };
            var httpClient = new HttpClient(tempClientHandler);
            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(GlobalSettings.OAuthUrlAuthSms));
            HttpResponseMessage response = null;
            request.Content =
                new StringContent("token=" + token + "&request_token=" + userApiCred.mRequestTokens.mRequestToken,
                    Encoding.UTF8, "application/x-www-form-urlencoded");
            try
            {
                using (CancellationTokenSource CTS = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value))
                {
                    response = await httpClient.SendAsync(request, CTS.Token);

                    if (response.IsSuccessStatusCode)
                    {
                        toReturn.mResult = AuthorizationResult.OK;
                        Log.d(null, "SMS Auth OK");
                    }
                    else
                    {
                        var content = await ReadAndReturnSteram(response);
                        toReturn = _analyzeAuthError(toReturn, content);
                        if ((int)response.StatusCode == 404)
                            toReturn.mResult = AuthorizationResult.NO_INTERNET;
                        Log.d(null, "OAuthServerIssue, wrong http code" + response.StatusCode);
                    }
                }
            }
            catch (HttpRequestException e)
            {
                toReturn.mResult = AuthorizationResult.NO_INTERNET;
                Log.e(null, "OAuthServerIssue WebException", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                Log.e(new UserAuthentication(), "OAuthServerIssue ", e);
            }
            finally
            {
                if (response != null)
                {
                    response.Dispose();
                }
                request.Dispose();
                httpClient.Dispose();
            }
            return toReturn;
        }

        /// <summary>
        /// Maps an error body to an AuthorizationResult and a description. An mErrorDescription of
        /// "4009" is checked first and takes precedence over mError; otherwise mError must be a
        /// decimal integer. A null object and any non-serialization exception give the localized
        /// default text. A SerializationException keeps the raw body as the description.
        /// </summary>
        private static UserApiCredential _analyzeAuthError(UserApiCredential userApiCred, string contentResponse)
        {
            var toReturn = userApiCred;
            try
            {
                // The text is turned back into bytes, UTF-16 through Encoding.Unicode, because the
                // serializer reads from a stream.
                using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(contentResponse)))
                {
                    var serializer = new DataContractJsonSerializer(typeof(AuthJsonObject));
                    var deserializedObject = serializer.ReadObject(stream) as AuthJsonObject;
                    if (deserializedObject != null)
                    {
                        if ("4009".Equals(deserializedObject.mErrorDescription))
                        {
                            toReturn.mResult = AuthorizationResult.BAD_LOGIN_PASSWORD;
                            toReturn.mInternalErrorDesc = Str.vLPWrongUserOrPass.Value();
                            Log.d(null, "Bad login/pass");
                        }
                        else
                        {
                            // e.g. mError "85" parses to 85 and gives WRONG_SMS_TOKEN, while a
                            // null or non-numeric mError throws in int.Parse and ends in the last
                            // catch as OTHER.
                            switch (int.Parse(deserializedObject.mError))
                            {
                                //Problems with autologin
                                case 80:
                                case 81:
                                case 83:
                                    toReturn.mResult = AuthorizationResult.NET_AUTH_SMS;
                                    toReturn.mInternalErrorDesc = deserializedObject.mErrorDescription;
                                    Log.d(null, "Problems with autologin 80/81/83");
                                    break;
                                //Wrond sms auth token
                                case 85:
                                    toReturn.mResult = AuthorizationResult.WRONG_SMS_TOKEN;
                                    toReturn.mInternalErrorDesc = deserializedObject.mErrorDescription;
                                    Log.d(null, "Wrong sms token 85");
                                    break;
                                //Wrond sms auth token but blocked
                                case 86:
                                    toReturn.mResult = AuthorizationResult.WRONG_SMS_TOKEN_BLOCKED;
                                    toReturn.mInternalErrorDesc = deserializedObject.mErrorDescription;
                                    Log.d(null, "Wrong sms token account blocked 86");
                                    break;
                                //Autologin off by admin
                                case 90:
                                    toReturn.mResult = AuthorizationResult.AUTOLOGIN_OFF;
                                    toReturn.mInternalErrorDesc = deserializedObject.mErrorDescription;
                                    Log.d(null, "Auto login procedure is off by admin");
                                    break;
                                // Any other numeric code still keeps the server's description,
                                // unlike the parse-failure paths.
                                default:
                                    toReturn.mResult = AuthorizationResult.OTHER;
                                    toReturn.mInternalErrorDesc = deserializedObject.mErrorDescription;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        toReturn.mResult = AuthorizationResult.OTHER;
                        toReturn.mInternalErrorDesc = Str.vLPDefaultError.Value();
                        Log.e(null, "Unable to parse auth result", null);
                    }
                }
            }
            catch (System.Runtime.Serialization.SerializationException e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                toReturn.mInternalErrorDesc = contentResponse;
                Log.e(null, "Unable to parse auth result", e);
            }
            catch (Exception e)
            {
                toReturn.mResult = AuthorizationResult.OTHER;
                toReturn.mInternalErrorDesc = Str.vLPDefaultError.Value();
                Log.e(null, "Unable to parse auth result", e);
            }
            return toReturn;
        }

        /// <summary>
        /// Reads the whole response body as text through StreamReader's default UTF-8 decoding. Any
        /// failure is only logged and gives an empty string. TryExtractToken splits that into a
        /// single empty field, so asking for field 1 throws and the calling step ends as OTHER.
        /// </summary>
        private static async Task<string> ReadAndReturnSteram(HttpResponseMessage response)
        {
            string toReturn = string.Empty;
            try
            {
                using (var outputBetterStream = new MemoryStream())
                {
                    using (var outboundStream = await response.Content.ReadAsStreamAsync())
                    {
                        outboundStream.CopyTo(outputBetterStream);
                    }
                    using (StreamReader reader = new StreamReader(outputBetterStream))
                    {
                        // CopyTo left the position at the end, so without rewinding ReadToEnd
                        // would return an empty string.
                        outputBetterStream.Seek(0, SeekOrigin.Begin);
                        toReturn = reader.ReadToEnd();
                    }
                }
                Log.d(null, "Recived content, length: " + toReturn.Length);
            }
            catch (Exception e)
            {
                Log.e(null, "Unable to read stream from response", e);
            }
            return toReturn;
        }

        /// <summary>
        /// Logs a single access token out without waiting: being async void, the method returns at
        /// its first await, and callers cannot observe completion or errors, which are only logged.
        /// The token is appended as-is to OAuthLogOutUrl. A fresh HttpClient without the shared
        /// cookies or a timeout token sends the request, and the response is disposed unread.
        /// </summary>
        public static async void TryRemoveTokenFromApi(string accessToken)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthLogOutUrl + accessToken)))
                using (HttpClient httpClient = new HttpClient())
                using (await httpClient.SendAsync(request))
                { }
            }
            catch (Exception e)
            {
                Log.e(new UserAuthentication(), "OAuthServerIssue when logout", e);
            }
        }

        /// <summary>
        /// Works like the single-token overload, sending the tokens one after another in list
        /// order. A null list counts as empty, and a failure for one token is logged before the
        /// loop moves on to the next.
        /// </summary>
        public static async void TryRemoveTokenFromApi(List<string> accessTokenList)
        {
            foreach (var accesToken in accessTokenList ?? Enumerable.Empty<string>())
            {
                try
                {
                    using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.OAuthLogOutUrl + accesToken)))
                    using (HttpClient httpClient = new HttpClient())
                    using (await httpClient.SendAsync(request))
                    { }
                }
                catch (Exception e)
                {
                    Log.e(new UserAuthentication(), "OAuthServerIssue when logout list", e);
                }
            }
        }

        /// <summary>
        /// Marks every cookie stored for ApiUrlDomain as expired, then replaces the container, so
        /// handlers built afterwards start with no cookies while any handler holding the old
        /// container keeps it.
        /// </summary>
        private static void _deleteCookies()
        {
            foreach (Cookie cookie in UserAuthentication.mCookies.GetCookies(new Uri(GlobalSettings.ApiUrlDomain)))
            {
                cookie.Expired = true;
            }
            UserAuthentication.mCookies = new CookieContainer();
        }

        /// <summary>
        /// Returns the value of the pos-th '&amp;'-separated field of a form-encoded body. A pos
        /// past the last field throws IndexOutOfRangeException, e.g. "a=1" has only field 0.
        /// </summary>
        private static string TryExtractToken(string content, int pos)
        {
            var tokenLine = content.Split('&')[pos];
            return ExtractToken(tokenLine);
        }

        private static string ExtractToken(string tokenToExtract)
        {
            // Everything after the first '=' is the value, so "k=ab=" gives "ab=", and the value
            // is not URL-decoded. With no '=', IndexOf returns -1 and the whole field is returned.
            var splitPos = tokenToExtract.IndexOf("=");
            var value = tokenToExtract.Substring(splitPos + 1, tokenToExtract.Length - splitPos - 1);
            Log.d(null, "token extracted");
            return value;
        }

        /// <summary>
        /// Developer-mode shortcut: after a one-second delay, two fixed login/password pairs get an
        /// OK credential whose access tokens simply hold the login and password. Null means the
        /// pair is not a test user and the real flow runs; no request is sent and no cookie is
        /// touched either way.
        /// </summary>
        private static async Task<UserApiCredential> IsTestUser(string userLogin, string userPassword)
        {
            await Task.Delay(TimeSpan.FromSeconds(1));
            if ("Fix".Equals(userLogin) && "test".Equals(userPassword) ||
                "Mob".Equals(userLogin) && "test".Equals(userPassword))
            {
                return new UserApiCredential
                {
                    mAccessTokens = new AccessTokens(userLogin, userPassword),
                    mResult = AuthorizationResult.OK
                };
            }
            return null;
        }
    }
}
