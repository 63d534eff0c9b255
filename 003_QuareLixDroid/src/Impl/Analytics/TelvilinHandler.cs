/*
 * Sends analytics to the Telvilin SDK as custom events named "screen." plus the action, and pushes
 * user details into the matching client profile. Parameter names pass through ResolveTelvilinName
 * so they carry none of the listed Polish letters, spaces or hyphens. TrackUserInfo first looks
 * the profile up through GetClientProfile, which turns the SDK's listener callback into an
 * awaitable task. It then sends an attribute update for that profile's id. Notification and
 * exception tracking do nothing here.
 */
using Com.Telvilin.Sdk.Core.Listeners;
using Com.Telvilin.Sdk.Core.Net;
using Com.Telvilin.Sdk.Event;
using Com.Telvilin.Sdk.Event.Model;
using Com.Telvilin.Sdk.Profile;
using Com.Telvilin.Sdk.Profile.Model.Client;
using QuareLix.Model.Analytics;
using QuareLix.Services;
using QuareLix.Services.Analytics;
using QuareLix.Utils.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.Analytics.TelvilinHandler))]
namespace QuareLix.Droid.Impl.Analytics
{
    public class TelvilinHandler : ITelvilinHandler
    {
        /// <summary>
        /// Each key is normalised before it becomes a parameter name, while values go in unchanged;
        /// e.g. key "kod-pocztowy" becomes "kod_pocztowy".
        /// </summary>
        public void TrackParams(string action, Dictionary<string, string> parameters, string eventLabel)
        {
            TrackerParams.Builder builder = new TrackerParams.Builder();

            foreach(KeyValuePair<string,string> param in parameters)
            {
                builder.Add(ResolveTelvilinName(param.Key), param.Value);
            }

            TrackerParams trackerParams = builder.Build();
            CustomEvent customEvent = new CustomEvent("screen." + action , eventLabel, trackerParams);
            Tracker.Send(customEvent);
        }

        public void TrackAction(string action, string category = null, string label = null, long? value = null)
        {
            // The label wins when non-empty; otherwise category is used, which may itself be null.
            string customEventLabel = !string.IsNullOrEmpty(label) ? label : category;
            // The parameter key here is "screen" joined straight to the action, with no dot and no
            // normalisation.
            TrackerParams trackerParams = new TrackerParams.Builder().Add("screen" + action, customEventLabel).Build();
            CustomEvent customEvent = new CustomEvent("screen." + action, customEventLabel, trackerParams);
            Tracker.Send(customEvent);
        }
        public void TrackActions(string action, string category, string[] values)
        {
            // Each value is wrapped as a Java string so the whole array can go in as one parameter
            // under the normalised category name.
            Java.Lang.String[] telvilinValues = new Java.Lang.String[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                telvilinValues[i] = new Java.Lang.String(values[i]);
            }

            TrackerParams trackerParams = new TrackerParams.Builder()
                .Add(ResolveTelvilinName(category), telvilinValues)
                .Build();

            CustomEvent customEvent = new CustomEvent("screen." + action, category, trackerParams);
            Tracker.Send(customEvent);
        }

        public async void TrackUserInfo(AnalyticsUserInfo userInfo)
        {
            var accountInfo = userInfo.ToDictionary();
            // The SDK client's uuid is the lookup key for the profile; the await finishes only
            // once the SDK reports the profile back.
            string uuid = Com.Telvilin.Sdk.Client.Client.Uuid;

            ClientProfile client = await GetClientProfile(uuid);

            UpdateClient updateDetails = new UpdateClient();
            Com.Telvilin.Sdk.Profile.Model.Client.Attributes details = new Com.Telvilin.Sdk.Profile.Model.Client.Attributes();

            foreach (string key in accountInfo.Keys)
            {
                // Attribute names swap underscores for hyphens, e.g. "login_type" becomes
                // "login-type"; values are copied as they are.
                details.Add(key.Replace("_", "-"), accountInfo[key]);
            }

            var deviceToken = DependencyService.Get<IPlatformUtils>().GetDeviceToken().Result;
            // The device token from the platform utilities is added as one more attribute
            // alongside the account data.
            details.Add("client-device-token", deviceToken);

            updateDetails.SetAttributes(details);
            IApiCall call = Profile.UpdateClient(client.ClientId, updateDetails);
            // Both listeners are the SDK's null listeners, so the outcome of the update is not
            // reported back here.
            call.Execute(ActionListener.Null, DataActionListener.Null);
        }

        public void TrackView(string view)
        {
            string customEventLabel = ResolveTelvilinName(view);
            TrackerParams trackerParams = new TrackerParams.Builder().Add("screenName", customEventLabel).Build();
            CustomEvent customEvent = new CustomEvent("screen.view", customEventLabel, trackerParams);
            Tracker.Send(customEvent);
        }

        public void TrackNotification(string title, bool isInApp, Dictionary<string, string> parameters)
        {
            
        }

        public void TrackException(Exception ex)
        {
            
        }

        /// <summary>
        /// Maps each listed lowercase Polish letter to its plain letter, then turns hyphens into
        /// spaces and spaces into underscores, so both end up as underscores. Uppercase forms are
        /// not in the list and pass through unchanged. Example: "ważna-data" becomes "wazna_data".
        /// </summary>
        private string ResolveTelvilinName(string key)
        {
            string result = key;
            result = result.Replace('ą', 'a');
            result = result.Replace('ć', 'c');
            result = result.Replace('ę', 'e');
            result = result.Replace('ł', 'l');
            result = result.Replace('ń', 'n');
            result = result.Replace('ó', 'o');
            result = result.Replace('ś', 's');
            result = result.Replace('ź', 'z');
            result = result.Replace('ż', 'z');
            result = result.Replace('-', ' ');
            return result.Replace(' ', '_');
        }

        private Task<ClientProfile> GetClientProfile(string uuid)
        {
            // The task is completed only from the listener's OnResult, so if the SDK never calls
            // back, the returned task never finishes.
            TaskCompletionSource<ClientProfile> tcs = new TaskCompletionSource<ClientProfile>();
            
            TelvilinActionListener<ClientProfile> actionListener = new TelvilinActionListener<ClientProfile>();
            actionListener.OnResult = (client) =>
            {
                tcs.TrySetResult(client);
            };

            IDataApiCall call = Profile.GetClient(uuid + "@anonymous.invalid");
            call.Execute(actionListener, DataActionListener.Null);

            return tcs.Task;
        }

        private class TelvilinActionListener<T>
            :Java.Lang.Object, IDataActionListener
             where T : class
        {
            public Action<T> OnResult { get; set; }

            public void OnDataAction(Java.Lang.Object p0)
            {
                // p0 is cast with as, so an object of another type reaches OnResult as null.
                OnResult?.Invoke(p0 as T);
            }
        }
    }
}
