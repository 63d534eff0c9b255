/*
 * Contract for the API access layer. Callers ask for ApiBaseObject data singly or in batches, or
 * fetch JSON objects by URL through GET and POST. Stored results are read back with LoadData and
 * dropped per type or URL through InvalidateCache, InvalidateJsonCache and
 * RemoveDataForCurrentSession. The contract also checks blackout state, clears the session and
 * cookies, opens or saves PDF files, and cancels pending requests.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuareLix.DataModel.Api
{
    public interface IApiInterface
    {
        Task<BlackoutType> CheckBlackOutState();

        void ClearApiDataSession();

        void DeleteCookies();

        Task<string> GetBlackOutInfoText();

        Task<ApiBaseObject> GetData(ApiBaseObject requestedData);

        Task<List<ApiBaseObject>> GetData(List<ApiBaseObject> requestedData);

        /// <summary>
        /// Unlike the list overload of GetData, this one also takes a callback that receives an
        /// ApiBaseObject and returns a Task.
        /// </summary>
        Task<List<ApiBaseObject>> GetDataImmediately(List<ApiBaseObject> requestedData, Func<ApiBaseObject, Task> responseCallback);

        Task<T> GetJsonData<T>(string url) where T : ApiBaseJsonObject;

        Task<string> GetJsonDataWithInputValue<T>(string value);

        Task InvalidateCache(params ApiDataTypes[] dataTypes);

        Task InvalidateJsonCache(string url);

        ApiBaseObject LoadData(ApiDataTypes requestedDataType);
        ApiBaseJsonObject LoadData<T>();

        Task<bool> OpenFixInvoicePdfFile(string url, string fileName = "");

        Task<bool> OpenRemotePdfFile(string url, string fileName = "", bool authenticated = false);

        Task<string> SaveFileUrl(string url, bool authenticated, string fileName);

        Task<T> PostJsonData<T>(string url, string json, bool isAuthoryzation = false, CancellationTokenSource cts = null) where T : ApiBaseJsonObject;

        void RemoveDataForCurrentSession(ApiDataTypes requestedDataType);

        void RemoveDataForCurrentSession<T>();

        void CancelRequests();
    }
}
