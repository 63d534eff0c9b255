/*
 * Sends the app's server requests and keeps their results in three places: the request objects
 * themselves, an in-memory per-session list, and a database cache table. XML calls go through
 * GetData, which serializes the request object and signs it with an OAuth PLAINTEXT header. It
 * posts the request, deserializes the reply back into the same object, and then either caches the
 * raw reply or falls back to the cached copy on error. JSON posts go through PostJsonData, which
 * checks a url-plus-body keyed cache before calling the network. A failed XML call triggers a
 * blackout check, and CancelRequests swaps the shared cancellation source so that replies of calls
 * already in flight skip the cache and the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using QuareLix.DataModel.Api.ApiRawObjects;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Net;
using System.Text;
using System.Threading;
using System.IO.Compression;
using Newtonsoft.Json;
using QuareLix.DataModel.Api.ApiRawObjects.FixInvoices;
using QuareLix.DataModel.Api.Cache;
using QuareLix.Services;

namespace QuareLix.DataModel.Api
{
    /// <summary>
    /// Shared state: _cookies is reused by XML calls, unauthorized JSON posts and authenticated
    /// downloads, so cookies set by one response are sent with later ones; the two session lists
    /// hold the latest object per API type or per JSON class.
    /// </summary>
    public class ApiInterface : IApiInterface
    {
        /// <summary>
        /// Used both to complete user-supplied file names (compared ignoring case) and to pick the
        /// PDF entry inside a downloaded zip (compared with the default, case-sensitive EndsWith).
        /// </summary>
        private const string FILE_TYPE = ".pdf";

        private IDataBase _dataBase;
        private IUserManager _userManager;
        private IAnalyticsService _analyticsService;

        /// <summary>
        /// Guards _apiDataForSession, which concurrent GetData calls write to from parallel tasks;
        /// ClearApiDataSession also clears the JSON list under the same lock.
        /// </summary>
        private object _apiSessionLocker = new object();

        //COOCKIES
        private CookieContainer _cookies = new CookieContainer();

        /// <summary>
        /// This is an collection for all api data objects within application session.
        /// </summary>
        private List<ApiBaseObject> _apiDataForSession = new List<ApiBaseObject>();
        /// <summary>
        /// At most one entry per concrete CLR type: SetDataForCurrentSession&lt;T&gt; removes the
        /// previous object whose runtime type equals T before adding the new one.
        /// </summary>
        private List<ApiBaseJsonObject> _apiJsonDataForSession = new List<ApiBaseJsonObject>();

        /// <summary>
        /// GetData captures this source's token when it starts; CancelRequests cancels it and
        /// installs a new source, so only calls started earlier see the cancellation.
        /// </summary>
        private CancellationTokenSource _dataCancellationToken = new CancellationTokenSource();
        /// <summary>
        /// Upper bound on CheckIsBlackOut attempts per CheckBlackOutState call; retries happen only
        /// while the result is NoInternet.
        /// </summary>
        private const int MAX_RETRIES_FOR_BLACKOUT = 3;

        public ApiInterface(IDataBase dataBase, IUserManager userManager, IAnalyticsService analyticsService)
        {
            _dataBase = dataBase;
            _userManager = userManager;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Marks every cookie stored for the API domain as expired and then replaces the container,
        /// so later requests built from _cookies start with an empty jar and the next login has to
        /// set fresh cookies.
        /// </summary>
        public void DeleteCookies()
        {
            foreach (Cookie c in _cookies.GetCookies(new Uri(GlobalSettings.ApiUrlDomain)))
            {
                c.Expired = true;
            }

            _cookies = new CookieContainer();
        }

        /// <summary>
        /// Runs after every GetData network attempt but returns at once on success. On failure it
        /// may cost up to MAX_RETRIES_FOR_BLACKOUT config requests plus one info-text request. If
        /// the server reports a blackout, the error GetData set (-1 or -403) is replaced by
        /// ApiError.BlackOutCode with the fetched text, which is empty if that fetch failed.
        /// </summary>
        private async Task BlackOutCheck(ApiBaseObject requestedData, bool isSuccessStatusCode)
        {
            if (isSuccessStatusCode)
            {
                return;
            }

            Log.d(this, "It is quite late, we will check black out :)");
            if (await CheckBlackOutState() == BlackoutType.IsBlackout)
            {
                Log.d(this, "Detected blackout mode!");
                string blackoutInfo = await GetBlackOutInfoText();
                requestedData.ApiDataError = new ApiError(ApiError.BlackOutCode, blackoutInfo);
            }
        }

		/// <summary>
		/// The cache is consulted before anything else, keyed by url concatenated with the json
		/// body; a hit that is still within its ForcedCacheValidity minutes is returned and stored
		/// in the session without a network call. Any exception, including a timeout, cancellation
		/// or a reply whose body deserializes to null, is logged and yields null.
		/// </summary>
		public async Task<T> PostJsonData<T>(string url, string json, bool isAuthorization = false, CancellationTokenSource cts = null)
		where T : ApiBaseJsonObject
		{
			var cached = await TryToLoadJsonDataFromCache<T>(url, json);
			if (cached != null)
			{
				this.SetDataForCurrentSession<T>(cached);
				return cached;
			}

            try
            {
                using (HttpClientHandler handler = new HttpClientHandler())
                {
					if (isAuthorization)
					{
                        // For authorized calls only the name and value of each stored cookie are
                        // copied into a fresh container scoped to this url, so the session cookies
                        // are sent, but cookies set by this response are not written back to
                        // _cookies.
                        var cookie = new CookieContainer();
                        foreach (Cookie c in _cookies.GetCookies(new Uri(GlobalSettings.ApiUrlDomain)).Cast<Cookie>())
                        {
                            Log.d(this, "Cookie: " + c.Name);
                            cookie.Add(new Uri(url), new Cookie(c.Name, c.Value));
                        }
                        handler.CookieContainer = cookie;
					}
					else
					{
						// Unauthorized posts share _cookies directly, so cookies from their
						// responses persist for later calls.
						handler.CookieContainer = _cookies;
					}

                    using (var httpClient = new HttpClient(handler))
                    {
                        httpClient.DefaultRequestHeaders.Accept.Add(
                            new MediaTypeWithQualityHeaderValue("application/json"));
                        httpClient.DefaultRequestHeaders.Add("X-Api-Key", GlobalSettings.XApgApi);
						if (isAuthorization)
						{
                            // Seconds since the Unix epoch, truncated: 1700000000123.0 ms divided
                            // by 1000 is 1700000000.123, which the int cast turns into 1700000000.
                            DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            TimeSpan timeSpan = (DateTime.UtcNow - unixEpoch);
                            int timeStamp = (int)(timeSpan.TotalMilliseconds / 1000.0);
                            string timeStampString = timeStamp.ToString();
                            // The nonce is the timestamp text followed by a new GUID, so two
                            // requests signed in the same second still carry different nonces.
                            string nonce = timeStampString + Guid.NewGuid().ToString();

                            // PLAINTEXT signing sends CliAPISECent and the user's secret token
                            // joined by %26 (the percent-encoded ampersand) without any hashing;
                            // the access token identifies the user.
                            string headerValue = "oauth_signature_method=\"PLAINTEXT\", " +
                                                    "oauth_token=\"" + _userManager.ActiveUser.mAccessToken + "\", " +
                                                    "oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\", " +
                                                    "oauth_timestamp=\"" + timeStampString + "\", " +
                                                    "oauth_nonce=\"" + nonce + "\", " +
                                                    "oauth_version=\"1.0\", " +
                                                   "oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26" + _userManager.ActiveUser.mSecretToken + "\"";

						    httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("OAuth", headerValue);
						}

						// A caller-supplied source replaces the default timeout, so such a request
						// is only limited by whatever that source carries.
						var currentRequestCancellation = cts ?? new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value);


                        var uri = new Uri(url);
						// A non-success status does not throw here; the body is still read and
						// deserialized so the error payload reaches the caller.
						var response = await httpClient.PostAsync(uri, new StringContent(json, Encoding.UTF8, "application/json"), currentRequestCancellation.Token);
                        var content = string.Empty;
                        var isError = false;

				        try
						{
                            // The body is first treated as gzip. If decompression throws, isError
                            // makes the code read the raw bytes as UTF-8 instead; PostAsync has
                            // already buffered the full response, so the body can be read a second
                            // time.
                            using (var compressionStream = new GZipStream(await response.Content.ReadAsStreamAsync(), CompressionMode.Decompress))
                            {
                                using (var reader = new StreamReader(compressionStream))
                                {
                                    content = reader.ReadToEnd();
                                }
                            }
						} catch(Exception e)
						{
							Log.e(this, "Error while using GZipStream", e);
							isError = true;
						}

						if (isError)
						{
							var contentBytes = await response.Content.ReadAsByteArrayAsync();
							content = Encoding.UTF8.GetString(contentBytes, 0, contentBytes.Length);
						}
                        
						// An empty body deserializes to null, which makes the next line throw; the
						// outer catch then turns that into a null result.
						var responseObject = JsonConvert.DeserializeObject<T>(content);

						// The HTTP status is kept on the object so callers can tell error payloads
						// from successful ones.
						responseObject.HttpStatus = (int)response.StatusCode;

						if (!response.IsSuccessStatusCode)
                        {
							// Reports the last path segment as the service name: for a path ending
							// /api/v1/orders, Segments is "/", "api/", "v1/", "orders", so
							// "orders" is reported.
							SendDataStatistic(responseObject.HttpStatus, uri.Segments.LastOrDefault());   
						}
                        
                        // Stored even when the status is not a success, so LoadData<T> returns the
                        // latest reply whatever its status.
                        this.SetDataForCurrentSession<T>(responseObject);

						// CanBeCached comes from the deserialized reply. The decompressed text is
						// stored as-is under the url+json key, unlike the XML cache, which
						// encrypts.
						if (responseObject.CanBeCached)
						{
							var cache = await this._dataBase.ReadTable<ApiCachedData>();
							var cachedObject = ApiInterface.FindJsonCachedObject(url, json, cache);
							await this.SaveApiJsonDataToCache(cachedObject, url, json, content);
						}

                        response?.Dispose();
                        return responseObject;
                    }
                }
            }
            catch (Exception e)
            {
                Log.e(this, "Exception in api interface net layer - json", e);
            }

            return null;
        }

		/// <summary>
		/// A plain GET with no cookies, API key, authorization or cache; the body is only
		/// deserialized for a success status. Any other status, a timeout or an exception returns
		/// null, and only successful results go into the session.
		/// </summary>
		public async Task<T> GetJsonData<T>(string url) where T : ApiBaseJsonObject
		{
			try
			{
                var timeout = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value);
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        HttpResponseMessage response = await httpClient.SendAsync(request, timeout.Token);
                        if (response.IsSuccessStatusCode)
                        {
                            var responseObject = JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());

                            this.SetDataForCurrentSession<T>(responseObject);
                            return responseObject;
                        }
                    }
                }
			}
			catch (Exception e)
			{
				Log.e(this, "Exception in api interface net layer - json", e);
			}

			return null;

		}

        /// <summary>
        /// Returns the raw text fetched from JsonLoginSuggestionsApi after string.Format inserts
        /// value; failures are logged and give an empty string. A fresh cookie container and a
        /// Mozilla/5.0 user agent are used, so none of the session cookies are sent.
        /// </summary>
        public async Task<string> GetJsonDataWithInputValue<T>(string value)
        {
            HttpClient http = new HttpClient(new HttpClientHandler() { CookieContainer = new System.Net.CookieContainer() });

            http.DefaultRequestHeaders.UserAgent.Add(new System.Net.Http.Headers.ProductInfoHeaderValue("Mozilla", "5.0"));

            var result = string.Empty;
            var url = string.Empty;
            try
            {
                url = string.Format(GlobalSettings.JsonLoginSuggestionsApi, value);
                result = await http.GetStringAsync(url);
            }
            catch (Exception e)
            {
                Log.d(this, "url: " + url);
                Log.d(this, "Exception: " + e.Message);
            }
            Log.d(this, "result: " + result);
            return result;
        }

        /// <summary>
        /// Calls api and returns response on object
        /// </summary>
        /// <param name="requestedData">Pass here api request object (create new instance for request you want to make)</param>
        /// <returns>Returns filled instance of requestedData containing status and error</returns>
        public async Task<ApiBaseObject> GetData(ApiBaseObject requestedData)
        {
            //Need cancellation token to handle error caches correctly...
            var dataToken = _dataCancellationToken.Token;

            // The cache is only tried for cache-enabled, unauthorized requests whose row is
            // neither invalidated nor older than ForcedCacheValidity minutes. A hit skips the
            // network, caching and analytics entirely.
            if (await TryToLoadDataFromCache(requestedData, dataToken))
            {
                SetDataForCurrentSession(requestedData);
                return requestedData;
            }

            //We need to serialize request first
            var serializer = new XmlSerializer(requestedData.GetApiTypeIn());
            // Holds the XML body. It is rewound before being wrapped in StreamContent, because
            // otherwise the content would start at the end of the stream and the body sent would
            // be empty.
            MemoryStream xmlStream = new MemoryStream();

            serializer.Serialize(xmlStream, requestedData.GetApiDataIn());
            xmlStream.Seek(0, SeekOrigin.Begin);

            HttpClientHandler handler = new HttpClientHandler();
            // Sharing _cookies keeps server session cookies across XML calls.
            handler.CookieContainer = _cookies;
            var httpClient = new HttpClient(handler);

            var request = new HttpRequestMessage(HttpMethod.Post, new Uri(requestedData.ApiDataConfiguration.UrlString));

            HttpResponseMessage response = null;
            // Chooses between a consumer-only header and one carrying the active user's tokens;
            // see AuthenticateRequest.
            AuthenticateRequest(request, requestedData);

            request.Content = new StreamContent(xmlStream);

            var isSuccessStatusCode = false;
            try
            {
                // In developer mode, a fake entry chosen for this type is answered from an
                // embedded resource as a 200 response, and the network is not used. The request is
                // still built and signed.
                if (GlobalSettings.DeveloperMode && CanHandleDynamicFakeData(requestedData.GetApiType()))
                {
                    response = HandleDynamicFakeData(requestedData.GetApiType());
                }
                else
                {
                    var timeout = new CancellationTokenSource(GlobalSettings.DefaultTimeOut.Value);
                    response = await httpClient.SendAsync(request, timeout.Token);
                }

                if (response.IsSuccessStatusCode)
                {
                    isSuccessStatusCode = true;
                    requestedData.ApiDataConfiguration.LastUsedTime = DateTime.Now;
                    // Every successful call refreshes the user's API timestamp, clears both
                    // notification flags and saves the user, so each success costs one extra
                    // database write.
                    if (_userManager.ActiveUser != null)
                    {
                        User user = _userManager.ActiveUser;
                        user.mApiTimeStamp = DateTime.Now;
                        user.mIsFirstNotificationUsed = false;
                        user.mIsSecondNotificationUsed = false;
                        await _userManager.SaveUser(user);
                    }

                    //Then we need to deserialize response
                    var outSerializer = new XmlSerializer(requestedData.GetApiTypeOut());

                    // The body is copied into a MemoryStream so it can be read twice: first as
                    // text into ApiDataOut, which is what the cache later encrypts and stores,
                    // then rewound and deserialized.
                    using (Stream myResStream = await response.Content.ReadAsStreamAsync())
                    {
                        using (MemoryStream outputBetterStream = new MemoryStream())
                        {
                            myResStream.CopyTo(outputBetterStream);
                            using (var reader = new StreamReader(outputBetterStream))
                            {
                                outputBetterStream.Seek(0, SeekOrigin.Begin);
                                requestedData.ApiDataOut = reader.ReadToEnd();
                                outputBetterStream.Seek(0, SeekOrigin.Begin);

                                // The false flag marks the data as live;
                                // LoadApiDataFromCachedObject passes true for cached data.
                                requestedData.SetOutData(outSerializer.Deserialize(outputBetterStream), false);
                            }
                        }
                    }
                }
                else
                {
                    isSuccessStatusCode = false;
                    // A 403 status maps to error code -403 and every other failing status to -1;
                    // the catch below also uses -1 for timeouts, missing fake resources and XML
                    // that cannot be deserialized.
                    if ((int)response.StatusCode == 403)
                    {
                        Log.d(this, "Content " + response.Content);
                        Log.d(this, "Headers " + response.Headers);
                        Log.d(this, "ReasonPhrase " + response.ReasonPhrase);
                        Log.d(this, "RequestMessage " + response.RequestMessage?.RequestUri);
                        Log.d(this, "403, logout needed!!! " + response.StatusCode);
                        requestedData.ApiDataError = new ApiError(-403, Str.LoadErrorDefaultContent.Value());
                    }
                    else
                    {
                        Log.d(this, "Not good http code!!! " + response.StatusCode);
                        requestedData.ApiDataError = new ApiError(-1, Str.LoadErrorDefaultContent.Value());
                    }
                }
            }
            catch (Exception e)
            {
                Log.e(this, "Exception in api interface net layer", e);
                requestedData.ApiDataError = new ApiError(-1, Str.LoadErrorDefaultContent.Value());
            }

            await BlackOutCheck(requestedData: requestedData, isSuccessStatusCode: isSuccessStatusCode);

            // If CancelRequests ran after this call started, the reply is neither cached nor put
            // into the session, although it is still returned and filled in. Otherwise
            // CacheManagment either stores it or overlays the cached copy when the error code is
            // not an accepted one.
            if (!dataToken.IsCancellationRequested)
            {
                await CacheManagment(requestedData);
                SetDataForCurrentSession(requestedData);
            }

            // Analytics are sent whether or not the call was cancelled.
            this.SendDataStatistic(requestedData);

            xmlStream.Dispose();
            httpClient.Dispose();
            request.Dispose();
            response?.Dispose();

            return requestedData;
        }

        /// <summary>
        /// Answers with the fake data the developer chose for this type on DynamicFakeDataPage: the
        /// embedded resource FakeXML.Dynamic.{type}.{entry}, as a 200 response.
        /// </summary>
        private HttpResponseMessage HandleDynamicFakeData(ApiDataTypes type)
        {
            return FakeDataResponse(type.ToString());
        }

        /// <summary>
        /// Builds the fake-data key from the part of the url after the service.example/ marker with
        /// slashes turned into underscores: text after the marker reading v1/orders gives key
        /// v1_orders.
        /// </summary>
        private HttpResponseMessage HandleDynamicFakeData(string jsonEndpointUrl)
        {
            var tokens = jsonEndpointUrl.Split(new string[] { "service.example/" }, StringSplitOptions.RemoveEmptyEntries);
            return FakeDataResponse(tokens[1].Replace('/', '_'));
        }

        /// <summary>
        /// Example: type Login with the developer setting Error gives resource
        /// QuareLix.DataModel.Api.FakeXML.Dynamic.Login.Error. If no such resource exists,
        /// GetManifestResourceStream returns null and StreamContent throws, which GetData reports
        /// as error -1.
        /// </summary>
        private HttpResponseMessage FakeDataResponse(string type)
        {
            var resource = "QuareLix.DataModel.Api.FakeXML.Dynamic." + type + "." + (string)MOSetting.DevFakeData[type];
            return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StreamContent(typeof(App).Assembly.GetManifestResourceStream(resource)) };
        }

        /// <summary>
        /// True only when the developer picked a non-empty fake entry for this API type.
        /// </summary>
        private bool CanHandleDynamicFakeData(ApiDataTypes type)
        {
            return !string.IsNullOrEmpty((string)MOSetting.DevFakeData[type.ToString()]);
        }

        private bool CanHandleDynamicFakeData(string jsonEndpointUrl)
        {
            // The marker check comes first so that the Split below always yields a second token to
            // index.
            if (!jsonEndpointUrl.Contains("service.example/"))
            {
                return false;
            }

            var tokens = jsonEndpointUrl.Split(new string[] { "service.example/" }, StringSplitOptions.RemoveEmptyEntries);
            return !string.IsNullOrEmpty((string)MOSetting.DevFakeData[tokens[1].Replace('/', '_')]);
        }

        /// <summary>
        /// The first request flagged Authorized runs alone first. If it ends with a bad auth code
        /// or a blocked-account code, that error is copied into the other requests' existing error
        /// objects and none of them is sent. Otherwise the rest run concurrently. Without an
        /// authorized request, the first item runs alone before the others. The list is edited in
        /// place: the item that ran first is moved to the end, and an empty list is returned
        /// unchanged.
        /// </summary>
        public async Task<List<ApiBaseObject>> GetData(List<ApiBaseObject> requestedData)
        {
            var authorizedRequest = requestedData.FirstOrDefault(item => item.Authorized);

            if (authorizedRequest != null)
            {
                //We need to use different method since there is a risk of blocking request
                authorizedRequest = await GetData(authorizedRequest);
                if (authorizedRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE || authorizedRequest.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE)
                {
                    foreach (var abstractRequest in requestedData)
                    {
                        if (abstractRequest.ApiDataError != null)
                        {
                            // Copies the fields into each request's existing error object rather
                            // than replacing it, and requests whose ApiDataError is still null are
                            // left untouched.
                            abstractRequest.ApiDataError.ErrorCode = authorizedRequest.ApiDataError.ErrorCode;
                            abstractRequest.ApiDataError.ErrorDescription = authorizedRequest.ApiDataError.ErrorDescription;
                        }
                    }
                }
                else
                {
                    requestedData.Remove(authorizedRequest);
                    // Each concurrent GetData fills in its own request object, so the list items
                    // themselves carry the results after WhenAll.
                    await Task.WhenAll(requestedData.Select(GetData).ToList());
                    requestedData.Add(authorizedRequest);
                }
            }
            else
            {
                var authorizedOtherRequest = requestedData.FirstOrDefault();
                if (authorizedOtherRequest != null)
                {
                    requestedData.Remove(authorizedOtherRequest);
                    authorizedOtherRequest = await GetData(authorizedOtherRequest);

                    await Task.WhenAll(requestedData.Select(i => GetData(i)).ToList());
                    requestedData.Add(authorizedOtherRequest);
                }
            }

            return requestedData;
        }

        /// <summary>
        /// Works like GetData(list) but hands each finished request to responseCallback as soon as
        /// it is done. When the authorized request fails authentication, the callback is awaited
        /// once for every item in the list, that request included. Otherwise the authorized request
        /// is reported first and the others are reported on the main thread as they complete.
        /// </summary>
        public async Task<List<ApiBaseObject>> GetDataImmediately(List<ApiBaseObject> requestedData, Func<ApiBaseObject, Task> responseCallback)
        {
            var authorizedRequest = requestedData.FirstOrDefault(item => item.Authorized);
            if (authorizedRequest != null)
            {
                //We need to use different method since there is a risk of blocking request
                authorizedRequest = await GetData(authorizedRequest);
                if(authorizedRequest.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE || authorizedRequest.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE)
                {
                    foreach (var abstractRequest in requestedData)
                    {
                        if (abstractRequest.ApiDataError != null)
                        {
                            abstractRequest.ApiDataError.ErrorCode = authorizedRequest.ApiDataError.ErrorCode;
                            abstractRequest.ApiDataError.ErrorDescription = authorizedRequest.ApiDataError.ErrorDescription;
                        }

                        if (responseCallback != null)
                            await responseCallback(abstractRequest);
                    }
                }
                else
                {
                    if (responseCallback != null)
                        await responseCallback(authorizedRequest);

                    requestedData.Remove(authorizedRequest);

                    // INFO: In case if we have authorized request and other requests are unauthorized.
                    // We need to get authorized first, otherwise other request will respond with 301.
                    var tcs = new TaskCompletionSource<bool>();

                    var requestsLeft = requestedData.Count;
                    // With no other requests no callback will ever decrement the counter, so the
                    // source is completed here to keep the await below from hanging.
                    if (requestsLeft <= 0)
                    {
                        tcs.SetResult(true);
                    }

                    await
                        Task.WhenAll(
                            requestedData.Select(
                                (req) =>
                                {
                                    return Task.Run(async () =>
                                    {
                                        var response = await GetData(req);
                                        Device.BeginInvokeOnMainThread(async () =>
                                        {
                                            if (responseCallback != null)
                                                await responseCallback(response);

                                            // The counter is only changed inside main-thread
                                            // callbacks, so the decrements run one at a time.
                                            requestsLeft--;
                                            if (requestsLeft <= 0)
                                            {
                                                tcs.SetResult(true);
                                            }
                                        });
                                    });
                                }));

                    // The authorized request goes back at the end of the list before waiting for
                    // the callbacks.
                    requestedData.Add(authorizedRequest);

                    await tcs.Task;
                }
            }
            else
            {
                // Without an authorized request every item runs in parallel and its callback is
                // queued on the main thread without being awaited, so this method can return
                // before the callbacks have run.
                await Task.WhenAll((requestedData.Select(req =>
                {
                    return Task.Run(async () =>
                    {
                        var data = await GetData(req);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (responseCallback != null)
                                responseCallback(data);
                        });
                    });
                })).ToList());
            }

            return requestedData;
        }

        /// <summary>
        /// Send request for dataURL should implement IApiData
        /// </summary>
        private void AuthenticateRequest(HttpRequestMessage request, ApiBaseObject requestedData = null)
        {
            //prepare tokens for authorization
            DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Same timestamp and nonce scheme as PostJsonData: whole seconds since the epoch,
            // followed by a GUID.
            TimeSpan timeSpan = (DateTime.UtcNow - unixEpoch);
            int timeStamp = (int)(timeSpan.TotalMilliseconds / 1000.0);
            string timeStampString = timeStamp.ToString();
            string nonce = timeStampString + Guid.NewGuid().ToString();

            string headerValue = string.Empty;

            // The consumer-only form is used when the configuration asks for basic auth or nobody
            // is logged in. Its signature is CliAPISECent followed by %26 and an empty token
            // secret, and it adds oauth_callback="oob".
            if ((requestedData != null && requestedData.ApiDataConfiguration.RequiresBasicAuth) ||
                _userManager.ActiveUser == null)
            {
                headerValue = "oauth_signature_method=\"PLAINTEXT\", " +
                                 "oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\", " +
                                 "oauth_timestamp=\"" + timeStampString + "\", " +
                                 "oauth_nonce=\"" + nonce + "\", " +
                                 "oauth_version=\"1.0\", " +
                                "oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26\", oauth_callback=\"oob\"";
            }
            else
            {
                // A logged-in user's request carries the access token and signs with CliAPISECent
                // plus %26 plus the user's secret token.
                headerValue = "oauth_signature_method=\"PLAINTEXT\", " +
                                                        "oauth_token=\"" + _userManager.ActiveUser.mAccessToken + "\", " +
                                                        "oauth_consumer_key=\"" + GlobalSettings.CliAPIIDent + "\", " +
                                                        "oauth_timestamp=\"" + timeStampString + "\", " +
                                                        "oauth_nonce=\"" + nonce + "\", " +
                                                        "oauth_version=\"1.0\", " +
                                                       "oauth_signature=\"" + GlobalSettings.CliAPISECent + "%26" + _userManager.ActiveUser.mSecretToken + "\"";
            }
            request.Headers.Authorization = new AuthenticationHeaderValue("OAuth", headerValue);
        }

        /// <summary>
        /// The download is always authenticated and the reply is read as a zip archive; the first
        /// entry whose full name ends in .pdf is handed to the platform storage manager. It returns
        /// false when the download fails, the archive has no PDF entry or it is not a valid zip. An
        /// empty name becomes faktura.pdf, "invoice" becomes "invoice.pdf" and "A.PDF" is kept.
        /// </summary>
        public async Task<bool> OpenFixInvoicePdfFile(string url, string fileName = "")
        {
            using (var stream = await DownloadRemoteFile(url, true))
            {
                if (stream == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(fileName))
                {
                    fileName = "faktura.pdf";
                }
                else
                {
                    if (!fileName.EndsWith(FILE_TYPE, StringComparison.OrdinalIgnoreCase))
                    {
                        fileName = fileName + FILE_TYPE;
                    }
                }
                
                try
                {
                    using (var zipArchive = new ZipArchive(stream))
                    {
                        var file = zipArchive.Entries.FirstOrDefault(v => v.FullName?.EndsWith(FILE_TYPE) ?? false);
                        if (file == null)
                        {
                            return false;
                        }

                        using (var pdfStream = file.Open())
                        {
                            var result = await DependencyService.Get<IStorageManager>().OpenFileStreamAsync(pdfStream, fileName);
                            return result;
                        }
                    }
                } 
		        catch (InvalidDataException ide)
                {
                    Log.e(this, "Error while opening file", ide);
                    return false;
                }
            }
        }

        /// <summary>
        /// Same name handling as OpenFixInvoicePdfFile, but the downloaded stream is passed
        /// straight to the storage manager without unzipping; authentication is optional.
        /// </summary>
        public async Task<bool> OpenRemotePdfFile(string url, string fileName = "", bool authenticated = false)
        {
            using (var stream = await DownloadRemoteFile(url, authenticated))
            {
                if (stream == null)
                    return false;

                if (string.IsNullOrEmpty(fileName))
                    fileName = "faktura.pdf";
                else
                {
                    if (!fileName.EndsWith(ApiInterface.FILE_TYPE, StringComparison.OrdinalIgnoreCase))
                    {
                        fileName = fileName + ApiInterface.FILE_TYPE;
                    }
                }

                var result = await DependencyService.Get<IStorageManager>().OpenFileStreamAsync(stream, fileName);

                return result;
            }
        }

        /// <summary>
        /// Returns whatever string SaveFileUrl's storage manager call reports for the downloaded
        /// stream saved under fileName.
        /// </summary>
        public async Task<string> SaveFileUrl(string url, bool authenticated, string fileName)
        {
            using (var stream = await DownloadRemoteFile(url, authenticated))
            {
                var result = await DependencyService.Get<IStorageManager>().SaveFileStreamAsync(stream, fileName);

                return result;
            }
        }

        /// <summary>
        /// Returns null for a blank url, any exception or a non-success status, and otherwise the
        /// response body stream. No cancellation token is passed, so HttpClient's own default
        /// timeout applies.
        /// </summary>
        private async Task<Stream> DownloadRemoteFile(string url, bool authenticated = false)
        {
            if (String.IsNullOrWhiteSpace(url))
                return null;
            HttpResponseMessage resMessage;

            try
            {
                using (HttpClientHandler handler = new HttpClientHandler())
                {
                    using (HttpClient httpClient = new HttpClient(handler))
                    {
                        using (HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, new Uri(url)))
                        {
                            if (authenticated)
                            {
                                // The shared cookies must be set on the handler before SendAsync,
                                // because a handler's settings cannot change after its first
                                // request. The header comes from AuthenticateRequest without a
                                // request object, so only the presence of an active user decides
                                // its form.
                                handler.CookieContainer = _cookies;
                                AuthenticateRequest(requestMessage);
                            }

                            resMessage = await httpClient.SendAsync(requestMessage);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Log.e(this, "Error while downloading remote file!", e);
                return null;
            }

            if (!resMessage.IsSuccessStatusCode)
                return null;

            return await resMessage.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// Reads the whole cache table. An error code listed in CorrectErrorsCodes saves the fresh
        /// reply; any other code loads the last cached reply into the request while keeping its
        /// error, so callers get stale data plus an error and a cache timestamp. Expects
        /// ApiDataError to be set.
        /// </summary>
        private async Task CacheManagment(ApiBaseObject requestedData)
        {
            //Here we will take ALL save requests
            var cache = await _dataBase.ReadTable<ApiCachedData>();
            var cachedObject = FindCachedObject(requestedData, cache);

            if (requestedData.ApiDataConfiguration.CorrectErrorsCodes.Contains(requestedData.ApiDataError.ErrorCode))
            {
                await SaveApiDataToCache(requestedData, cachedObject);
            }
            else
            {
                LoadApiDataFromCachedObject(requestedData, cachedObject, true);
            }

        }

        /// <summary>
        /// Returns every row whose type is one of the given types; an empty type list matches
        /// nothing.
        /// </summary>
        private static List<ApiCachedData> FindCachedObjects(IEnumerable<ApiCachedData> cache, params ApiDataTypes[] dataTypes)
        {
            return cache.Where(item => dataTypes.Contains(item.mType)).ToList();
        }

        /// <summary>
        /// Without a UniqueKeyPerReq the first row of the API type is used whatever its key. With
        /// one, the row must match both the type and the key, so requests of the same type with
        /// different parameters keep separate rows.
        /// </summary>
        private static ApiCachedData FindCachedObject(ApiBaseObject requestedData, IEnumerable<ApiCachedData> cache)
        {
            ApiCachedData cachedObject;

            if (requestedData.ApiDataConfiguration.UniqueKeyPerReq == null)
            {
                cachedObject = cache.FirstOrDefault(item => item.mType == requestedData.GetApiType());
            }
            else
            {
                cachedObject = cache.FirstOrDefault(item =>
                    item.mType == requestedData.GetApiType() &&
                    requestedData.ApiDataConfiguration.UniqueKeyPerReq.Equals(
                        item.mUniqueKeyPerReq)); //we have object that is identified also by some unique identifier.
            }

            return cachedObject;
        }

        /// <summary>
        /// Does nothing when caching is off for the request. Otherwise it encrypts the raw XML
        /// reply and updates the existing row, clearing its invalidated mark and refreshing the
        /// timestamp, or inserts a new row with the type and key.
        /// </summary>
        private async Task SaveApiDataToCache(ApiBaseObject requestedData, ApiCachedData cachedObject = null)
        {
            if (!requestedData.ApiDataConfiguration.CacheEnabled)
                return;

            if (cachedObject != null)
            {
                cachedObject.mTimeStamp = DateTime.Now;
                cachedObject.mInvalidated = false; //Anyway used.
                cachedObject.ApiRawData = CryptographyExtensions.EncryptString(requestedData.ApiDataOut);

                await _dataBase.SaveChangesInTable(cachedObject);
            }
            else
            {
                cachedObject = new ApiCachedData
                {
                    mType = requestedData.GetApiType(),
                    mTimeStamp = DateTime.Now,
                    ApiRawData = CryptographyExtensions.EncryptString(requestedData.ApiDataOut),
                    mUniqueKeyPerReq = requestedData.ApiDataConfiguration.UniqueKeyPerReq
                };

                await _dataBase.SaveNewInTable(cachedObject);
            }
        }

        /// <summary>
        /// Decrypts and deserializes the stored XML into the request, marking it as cached data,
        /// and copies the row's timestamp into the error object. A request with no error object
        /// gets code 0. Returns false when there is no row or decryption yields null. Otherwise it
        /// returns true only for error code 0, unless allowErrorObject accepts any code.
        /// </summary>
        private static bool LoadApiDataFromCachedObject(ApiBaseObject requestedData, ApiCachedData cachedObject,
            bool allowErrorObject = false)
        {
            if (cachedObject == null)
                return false;

            string decryptedValue = CryptographyExtensions.DecryptString(cachedObject.ApiRawData);
            if (decryptedValue == null)
                return false;

            using (var stream = new StringReader(decryptedValue))
            {
                var serializer = new XmlSerializer(requestedData.GetApiTypeOut());
                object outputObject = serializer.Deserialize(stream);
                if (outputObject == null)
                    return false;

                if (requestedData.ApiDataError == null)
                    requestedData.ApiDataError = new ApiError(0, string.Empty);

                requestedData.SetOutData(outputObject, true);
            }

            requestedData.ApiDataError.CahceTimeStamp = cachedObject.mTimeStamp;

            if (!allowErrorObject)
            {
                return requestedData.ApiDataError.ErrorCode == 0;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Misses, in order, when caching is disabled, the request is authorized, the table read
        /// returns null, a cancellation has happened, no row matches, the row is invalidated or it
        /// is too old. With ForcedCacheValidity 30, a 45-minute-old row misses because 45 &gt; 30,
        /// while a row exactly 30 minutes old still hits.
        /// </summary>
        private async Task<bool> TryToLoadDataFromCache(ApiBaseObject requestedData, CancellationToken token)
        {
            if (!requestedData.ApiDataConfiguration.CacheEnabled)
                return false;

            if (requestedData.Authorized)
                return false;

            var cache = await _dataBase.ReadTable<ApiCachedData>();
            if (cache == null)
                return false;

            if (token.IsCancellationRequested)
                return false;

            //Here we will take ALL save requests
            var cachedObject = FindCachedObject(requestedData, cache);

            if (cachedObject == null)
                return false;

            if (cachedObject.mInvalidated) //Object was marked as invalidated.
                return false;

            if ((DateTime.Now - cachedObject.mTimeStamp).TotalMinutes >
                requestedData.ApiDataConfiguration.ForcedCacheValidity)
                return false;

            return LoadApiDataFromCachedObject(requestedData, cachedObject);
        }

        /// <summary>
        /// JSON rows use type UKNOWN and the key url + json, and they store the text unencrypted.
        /// Updating a row refreshes its content and timestamp only.
        /// </summary>
        private async Task SaveApiJsonDataToCache(ApiCachedData cachedObject, string url, string json, string content)
		{
			if (cachedObject != null)
			{
				cachedObject.mTimeStamp = DateTime.Now;
				cachedObject.ApiRawData = content;

				await _dataBase.SaveChangesInTable(cachedObject);
				return;
			}

			cachedObject = new ApiCachedData
			{
				mType = ApiDataTypes.UKNOWN,
				mTimeStamp = DateTime.Now,
				ApiRawData = content,
				mUniqueKeyPerReq = url + json
			};

			await _dataBase.SaveNewInTable(cachedObject);
		}

		/// <summary>
		/// The key is the plain concatenation of url and body: url ending /orders with body
		/// {"id":1} gives the url followed directly by {"id":1}.
		/// </summary>
		private static ApiCachedData FindJsonCachedObject(string url, string json, IEnumerable<ApiCachedData> cache)
		{
			var uniqueKey = url + json;
			var cachedObject = cache.FirstOrDefault(item =>
				item.mType == ApiDataTypes.UKNOWN && uniqueKey.Equals(item.mUniqueKeyPerReq));

			return cachedObject;
		}

		/// <summary>
		/// The cached text has to be deserialized before the age check, because the validity period
		/// comes from the object's own ForcedCacheValidity. Expired rows stay in the table until
		/// the next successful post overwrites them.
		/// </summary>
		private async Task<T> TryToLoadJsonDataFromCache<T>(string url, string json) where T : ApiBaseJsonObject
		{
			var cache = await _dataBase.ReadTable<ApiCachedData>();
			var cachedObject = ApiInterface.FindJsonCachedObject(url, json, cache);

			if (cachedObject == null)
			{
				return null;
			}

			var jsonObject = JsonConvert.DeserializeObject<T>(cachedObject.ApiRawData);
			if (jsonObject == null)
			{
				return null;
			}
			
			if ((DateTime.Now - cachedObject.mTimeStamp).TotalMinutes > jsonObject.ForcedCacheValidity)
			{
				return null;
			}

			return jsonObject;
		}

        /// <summary>
        /// Keeps one live object per API type: the previous one of the same type is removed before
        /// the new one is added, so LoadData returns the latest.
        /// </summary>
        private void SetDataForCurrentSession(ApiBaseObject liveData)
        {
            lock (_apiSessionLocker)
            {
                //First we need to remove old one...
                var oldSameData = _apiDataForSession.FirstOrDefault(item => item.GetApiType() == liveData.GetApiType());

                if (oldSameData != null)
                {
                    _apiDataForSession.Remove(oldSameData);
                }

                //then add new one... 
                _apiDataForSession.Add(liveData);
            }
        }

		/// <summary>
		/// The slot is chosen by T, not by liveData's runtime type, so an earlier entry is only
		/// replaced when its runtime type is exactly T.
		/// </summary>
		private void SetDataForCurrentSession<T>(ApiBaseJsonObject liveData)
		{
			//First we need to remove old one...
			var oldSameData = _apiJsonDataForSession.FirstOrDefault(item => item.GetType() == typeof(T));

			if (oldSameData != null)
			{
			    _apiJsonDataForSession.Remove(oldSameData);
			}

			//then add new one... 
			_apiJsonDataForSession.Add(liveData);
		}

        /// <summary>
        /// Invalidated rows make TryToLoadDataFromCache miss, but they stay in the table.
        /// LoadApiDataFromCachedObject does not check the flag, so CacheManagment can still fall
        /// back to them after an error. The whole table is saved back.
        /// </summary>
        public async Task InvalidateCache(params ApiDataTypes[] dataTypes)
        {
            var cache = await _dataBase.ReadTable<ApiCachedData>();

            foreach (var item in FindCachedObjects(cache, dataTypes).ToList())
            {
                item.mInvalidated = true;
                Log.d(this, "Invalidated api cache for " + item.mType);
            }

            await _dataBase.SaveChangesInTable(cache);
        }

        /// <summary>
        /// Removes JSON rows whose key starts with url. Since the key is url followed by the body,
        /// every body variant for that url goes, and so does any longer url with the same prefix: a
        /// url ending /orders also clears rows for /orders/5.
        /// </summary>
        public async Task InvalidateJsonCache(string url)
        {
            var cache = await _dataBase.ReadTable<ApiCachedData>();

            var items = cache.Where(item =>
                    item.mType == ApiDataTypes.UKNOWN &&
                    item.mUniqueKeyPerReq.StartsWith(url, StringComparison.Ordinal)).ToList();

            foreach (var item in items ?? Enumerable.Empty<ApiCachedData>())
            {
                Log.d(this, "Removed api cache for " + item.mType);
                await _dataBase.Remove(item);
            }
        }

        /// <summary>
        /// Returns the latest object stored for the type this session, or null if none has been
        /// stored or it was removed.
        /// </summary>
        public ApiBaseObject LoadData(ApiDataTypes requestedDataType)
        {
            lock (_apiSessionLocker)
            {
                return _apiDataForSession.FirstOrDefault(item => item.GetApiType() == requestedDataType);
            }
        }

        /// <summary>
        /// Matches on exact runtime type, so a subclass instance stored under a different T is not
        /// found.
        /// </summary>
        public ApiBaseJsonObject LoadData<T>()
        {
            return _apiJsonDataForSession.FirstOrDefault(item => item.GetType() == typeof(T));
        }

        public void RemoveDataForCurrentSession(ApiDataTypes requestedDataType)
        {
            lock (_apiSessionLocker)
            {
                var data = _apiDataForSession.FirstOrDefault(item => item.GetApiType() == requestedDataType);

                if (data != null)
                {
                    _apiDataForSession.Remove(data);
                }
            }
        }

        public void RemoveDataForCurrentSession<T>()
        {
            var data = _apiJsonDataForSession.FirstOrDefault(item => item.GetType() == typeof(T));

            if (data != null)
            {
                _apiJsonDataForSession.Remove(data);
            }
        }

        public void ClearApiDataSession()
        {
            lock (_apiSessionLocker)
            {
                _apiDataForSession.Clear();
                _apiJsonDataForSession.Clear();
            }
        }

        /// <summary>
        /// In-flight GetData calls hold the old token and so skip caching and session storage; the
        /// HTTP requests themselves are not cancelled. Calls started afterwards get the new source.
        /// </summary>
        public void CancelRequests()
        {
            if (_dataCancellationToken != null)
            {
                _dataCancellationToken.Cancel();
            }

            _dataCancellationToken = new CancellationTokenSource();
        }

        #region BLACKOUT
        /// <summary>
        /// The User-Agent is the platform name, or empty on any other platform. Only a NoInternet
        /// result is retried, so after three failed attempts NoInternet is returned, and the first
        /// NoBlackout or IsBlackout ends the loop.
        /// </summary>
        public async Task<BlackoutType> CheckBlackOutState()
        {
            BlackoutType toReturn = BlackoutType.NoBlackout;
            var userAgent = string.Empty;
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    userAgent = "iOS";
                    break;
                case Device.Android:
                    userAgent = "Android";
                    break;
            }

            for (int i = 0; i < MAX_RETRIES_FOR_BLACKOUT; i++)
            {
                toReturn = await CheckIsBlackOut(userAgent);
                if (toReturn != BlackoutType.NoInternet)
                    break;
            }

            return toReturn;
        }

        /// <summary>
        /// A 200 status means no blackout, and its XML configuration also updates the saved alerts
        /// and the nszo flag. A 404, a timeout or any exception counts as NoInternet. Every other
        /// status, such as 503, is treated as a blackout.
        /// </summary>
        private async Task<BlackoutType> CheckIsBlackOut(string userAgent)
        {
            var toReturn = BlackoutType.NoBlackout;

            try
            {
                var timeout = new CancellationTokenSource(GlobalSettings.BlackOutTimeOut.Value);

                using (var request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.BlackOutCheckUrl)))
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.DefaultRequestHeaders.Add("User-Agent", userAgent);

                        using (HttpResponseMessage response = await httpClient.SendAsync(request, timeout.Token))
                        {
                            Log.d(this, "Blackout code " + response.StatusCode);
                            if ((int)response.StatusCode == 200)
                            {
                                if (response.Content != null)
                                {
                                    var outSerializer = new XmlSerializer(typeof(moConfiguration));

                                    using (var outputBetterStream = new MemoryStream())
                                    {
                                        using (Stream myResStream = await response.Content.ReadAsStreamAsync())
                                        {
                                            myResStream.CopyTo(outputBetterStream);
                                            using (var reader = new StreamReader(outputBetterStream))
                                            {
                                                outputBetterStream.Seek(0, SeekOrigin.Begin);
                                                var moResp = outSerializer.Deserialize(outputBetterStream) as moConfiguration;
                                                MOSetting.NotificationsFromConfiguration.Save(moResp.alerts);
                                                // In developer mode the DevShowSzo setting forces
                                                // the flag on whatever the server sent.
                                                if (GlobalSettings.DeveloperMode)
                                                {
                                                    MOSetting.SzoFromConfiguration.Save(MOSetting.DevShowSzo || moResp.nszo);
                                                }
                                                else
                                                {
                                                    MOSetting.SzoFromConfiguration.Save(moResp.nszo);
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                            }
                            else if ((int)response.StatusCode == 404)
                            {
                                toReturn = BlackoutType.NoInternet;
                            }
                            else
                                toReturn = BlackoutType.IsBlackout;
                        }
                    }

                }

            }
            catch (Exception e)
            {
                Log.e(this, "Exception in api interface net layer, blackout check", e);
                toReturn = BlackoutType.NoInternet;
            }

            return toReturn;
        }

        /// <summary>
        /// Returns the body text of BlackOutInfoTextUrl for a 200 status and an empty string for
        /// anything else or any exception; no cancellation token is passed, so HttpClient's default
        /// timeout applies.
        /// </summary>
        public async Task<string> GetBlackOutInfoText()
        {
            var toReturn = string.Empty;
            var userAgent = string.Empty;
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    userAgent = "iOS";
                    break;
                case Device.Android:
                    userAgent = "Android";
                    break;
            }
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, new Uri(GlobalSettings.BlackOutInfoTextUrl)))
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.DefaultRequestHeaders.Add("User-Agent", userAgent);

                        using (HttpResponseMessage response = await httpClient.SendAsync(request))
                        {
                            if ((int)response.StatusCode == 200)
                            {
                                using (var outputBetterStream = new MemoryStream())
                                {
                                    using (Stream myResStream = await response.Content.ReadAsStreamAsync())
                                    {
                                        myResStream.CopyTo(outputBetterStream);
                                    }
                                    using (var reader = new StreamReader(outputBetterStream))
                                    {
                                        outputBetterStream.Seek(0, SeekOrigin.Begin);
                                        toReturn = reader.ReadToEnd();
                                    }
                                }

                            }
                        }
                    }

                }

            }
            catch (Exception e)
            {
                Log.e(this, "Exception in api interface net layer", e);
            }

            return toReturn;
        }
        #endregion BLACKOUT

        #region AnalyticsService

        /// <summary>
        /// Tracks only errors whose code is not in CorrectErrorsCodes, using the request object's
        /// class name; null request, error, configuration or code list skip tracking.
        /// </summary>
        private void SendDataStatistic(ApiBaseObject requestedData)
        {
            if (requestedData != null &&
                requestedData.ApiDataError != null && requestedData.ApiDataConfiguration != null && requestedData.ApiDataConfiguration.CorrectErrorsCodes != null && !requestedData.ApiDataConfiguration.CorrectErrorsCodes.Contains(requestedData.ApiDataError.ErrorCode))
            {
                _analyticsService.TrackApiError(requestedData.GetType().Name, requestedData.ApiDataError.ErrorCode);
            }
        }

		/// <summary>
		/// Used by PostJsonData for non-success HTTP statuses, reporting the status code under the
		/// endpoint's last path segment.
		/// </summary>
		private void SendDataStatistic(int httpStatus, String serviceName)
		{
            _analyticsService.TrackApiError(serviceName, httpStatus);
		}
        #endregion

		/// <summary>
		/// Only logs in developer mode. Bodies over 65535 characters log a head, a skipped count
		/// and a tail: for 70000 characters that is [0,4000), "(skipped 62000 ...)", then
		/// [65999,69999). Shorter bodies are logged in 4000-character chunks: 9000 characters give
		/// [0,4000), [4000,8000) and [8000,9000).
		/// </summary>
		private void LogResponse(string responseBody)
		{
			if (GlobalSettings.DeveloperMode)
			{
			    var size = 4000;

                if (responseBody.Length > 65535)
				{
                    Log.d(this, ApiInterface.JavaSubString(responseBody, 0, size));
					Log.d(this, "(skipped " + (responseBody.Length - (size * 2)) + " charactess)");
                    Log.d(this, ApiInterface.JavaSubString(responseBody, responseBody.Length - size - 1, responseBody.Length - 1));
				}
				else
				{
					for (var i = 0; i <= responseBody.Length / size; i++)
					{
					    var start = i * size;
					    var end = (i + 1) * size;
					    end = end > responseBody.Length ? responseBody.Length : end;
						Log.d(this, ApiInterface.JavaSubString(responseBody, start, end));
					}
				}
			}
		}

		/// <summary>
		/// Takes an exclusive end index instead of a length: (s, 4000, 8000) becomes
		/// Substring(4000, 4000).
		/// </summary>
		private static string JavaSubString(string s, int start, int end)
		{
			return s.Substring(start, end - start);
		}
	}
}
