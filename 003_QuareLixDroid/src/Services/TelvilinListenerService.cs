/*
 * Turns Firebase Cloud Messaging data messages into stored alerts and forwards them to an injector
 * SDK. Messages are dropped when notifications are disabled or the data has no "content" key. A
 * "template-banner" message goes straight to the base handler and Injector.HandlePushPayload.
 * Otherwise, the content JSON becomes an alert with a title, body, optional icon and optional
 * deep-link or URL action. The alert is tagged with the active user's id, saved, and recorded in
 * the data as alertId and alertType. Only when an active user exists does the message go on to the
 * base handler and the injector, update the badge count and reach the current view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Rg.Plugins.Popup;
using Firebase.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuareLix.DataModel.UserLayer;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using ApiAlert = QuareLix.DataModel.Api.ApiAppObjects.Mob.Alert;
using QuareLix.ViewModel;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Droid.Services
{
    /// <summary>
    /// The MESSAGING_EVENT intent filter is how Firebase delivers messages to this service.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class TelvilinListenerService : FirebaseMessagingService
    {
        public async override void OnMessageReceived(RemoteMessage message)
        {
            // The steps below use Forms types such as Device and App.CurrentPage, so Forms and the
            // popup plugin are initialized here if they are not already.
            if (!Forms.IsInitialized)
            {
                Forms.Init(this.ApplicationContext, null);
                Rg.Plugins.Popup.Popup.Init(this.ApplicationContext, null);

                if (Forms.IsInitialized)
                {
                    Log.d(this, "Forms was not initialized. Initialized now.");
                }   
                else
                {
                    Log.d(this, "Failed to initialize Forms.");
                }
            }

            Log.d(this, "Received notification in FirebaseMessagingService");

            // When the user setting is off, nothing is parsed, stored or forwarded.
            if ((bool)MOSetting.Notifications == false)
            {
                Log.d(this, "Notifications disabled by user. Ignoring notification.");
                return;
            }

            // This runs before the content-type check, so a template banner without "content" is
            // also dropped.
            if (message.Data.ContainsKey("content") == false)
                return;

            if (message.Data.ContainsKey("content-type"))
            {
                var messageContentType = message.Data["content-type"];

                // Template banners skip parsing, storage and the user check entirely.
                if (messageContentType == "template-banner")
                {
                    // even if it is not forwarded to telvilin SDK, at least lets execute original method
                    base.OnMessageReceived(message);

                    var injector = Com.Telvilin.Sdk.Injector.Injector.HandlePushPayload(message.Data);
                    return;
                }
            }


            var messageContent = message.Data["content"];
            // The "content" value is parsed as JSON; a message missing notification.title or
            // notification.body is ignored.
            JObject notificationJson = JsonConvert.DeserializeObject<JObject>(messageContent);
            // A content string that deserializes to null leaves both tokens null, so the message
            // is ignored.
            var notificationTitleToken = notificationJson?.SelectToken("notification.title");
            var notificationBodyToken = notificationJson?.SelectToken("notification.body");

            if (notificationTitleToken == null || notificationBodyToken == null)
                return;

            var notificationTitle = notificationTitleToken.Value<String>();
            var notificationContent = notificationBodyToken.Value<String>();

            ApiAlert alert = new ApiAlert
            {
                mAlertName = notificationTitle,
                mAlertInfo = notificationContent,
                mCanBeDisplayedInNotification = true,
                mAlertTimeStampString = System.DateTime.Now.ToString("dd.MM.yyyy"),
                mAlertCategory = ApiAlert.AlertCategory.MOBILE_NO_ACTION
            };

            // The icon is optional, and mAlertImageUrl stays unset when it is missing.
            var imgUrl = notificationJson.SelectToken("notification.icon");

            if (imgUrl != null)
            {
                alert.mAlertImageUrl = imgUrl.Value<String>();
            }
            // The container is configured here, before any Resolve call in this method.
            Ioc.Setup(new DefaultIocConfiguration());
            IDataBase db = Ioc.Resolve<IDataBase>();

            // The database is opened on demand, because the steps below read it and write to it.
            if (db.IsInitialized == false)
            {
                await db.Init();
            }

            IUserManager userManager = Ioc.Resolve<IUserManager>();
            User user = await userManager.GetActiveUser();

            if (user != null)
            {
                // mMsisdn ties the alert to this user. The badge filter below counts only alerts
                // whose mMsisdn matches.
                alert.mMsisdn = user.mProductSecondApiId;
            }

            var notificationAction = notificationJson.SelectToken("notification.action");

            if (notificationAction != null)
            {
                // The action is parsed again as an object, for example
                // {"type":"OPEN_URL","item":"..."}.
                JObject notificationActionJson = JsonConvert.DeserializeObject<JObject>(notificationAction.ToString());

                if (notificationActionJson.ContainsKey("type"))
                {
                    var notificationActionType = notificationActionJson["type"].Value<String>();

                    // Only these two action types set an action on the alert. Any other type
                    // leaves the alert without one.
                    switch (notificationActionType)
                    {
                        case "DEEP_LINKING":
                        case "OPEN_URL":
                            var action = notificationActionJson["item"].Value<String>();

                            Log.d(this, "Message has deeplink or url " + action);

                            alert.ParseActionFromString(action);

                            break;
                        default:
                            break;
                    }
                }
            }

            // The alert is stored before the user check, so it is kept even when no user is
            // active.
            await db.SaveNewInTable(alert);


            // These keys are added before the base handler and the injector receive the data, so
            // both see the stored alert's id. mId is read only after the save.
            message.Data.Add("alertId", alert.mId.ToString());
            message.Data.Add("alertType", "alertNotification");

            // Without an active user, the alert stays stored but is not forwarded, and no badge or
            // UI update happens.
            if (user == null)
                return;


            base.OnMessageReceived(message);

            var inject = Com.Telvilin.Sdk.Injector.Injector.HandlePushPayload(message.Data);

            var alerts = await db.ReadTable<ApiAlert>();

            // Only the count of these unread, displayable alerts for the current user is used, to
            // set the badge.
            List<ApiAlert> orderedAlerts = alerts.Where(a => a.mCanBeDisplayedInNotification && !a.mIsRead && user.mProductSecondApiId == a.mMsisdn).OrderBy(a => a.mAlertTimeStampString).ToList();

            BadgeManager badgeManager = new BadgeManager();
            badgeManager.PrepareBadge(orderedAlerts.Count);

            // The type test also covers a null current page. The alert is shown only when the
            // page's binding context is a BaseViewModel.
            if (QuareLix.App.CurrentPage?.BindingContext is BaseViewModel)
            {
                Log.d(this, "App is running. Displaying notification.");

                BaseViewModel model = (BaseViewModel)QuareLix.App.CurrentPage.BindingContext;

                // The view model's handler is run on the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await model.OnNewNotificationReceived(alert);
                });
            }
        }
    }
}
