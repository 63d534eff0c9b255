/*
 * Maps the app's analytics calls onto Firebase Analytics. Actions become logged events with
 * optional category, label and value parameters, user details become user properties, and views
 * set the current screen on the foreground activity. Only action, params, user info and view
 * tracking send anything.
 */
using Android.Content;
using Android.OS;
using Firebase.Analytics;
using QuareLix.Model.Analytics;
using QuareLix.Services;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;

namespace QuareLix.Droid.Impl
{
	public class FirebaseHandler : IAnalyticsHandler
	{
		private FirebaseAnalytics _fireBase;

		public FirebaseHandler(Context context)
		{
			_fireBase = FirebaseAnalytics.GetInstance(context);
		}

		public void TrackAction(string action, string category = null, string label = null, long? value = null)
		{
			Bundle eventParams = new Bundle();
			if (!string.IsNullOrEmpty(category))
			{
				eventParams.PutString("category", category);
			}
			if (!string.IsNullOrEmpty(label))
			{
				eventParams.PutString("label", label);
			}
			if (value.HasValue)
			{
				// The value is stored as a string parameter, not as a number.
				eventParams.PutString("value", value.ToString());
			}

            // Category "Błąd" always names the event; otherwise the label does when non-empty,
            // else the category. E.g. category "Menu" with label "Open" gives event "Open".
            string eventName = category == "Błąd" ? category : !string.IsNullOrEmpty(label) ? label : category;

			_fireBase.LogEvent(eventName, eventParams);
		}
		public void TrackActions(string action, string category, string[] values)
		{

        }

		public void TrackException(Exception ex)
		{

        }

		public void TrackNotification(string title, bool isInApp, Dictionary<string, string> parameters)
		{

        }

		public void TrackParams(string action, Dictionary<string, string> parameters, string eventLabel)
		{
			foreach (KeyValuePair<string, string> param in parameters)
			{
				// Sends one event per pair, with eventLabel as category and "key value" as label,
				// so that label also becomes the event name.
				TrackAction(action, eventLabel, param.Key + " " + param.Value);
			}
		}

		public void TrackUserInfo(AnalyticsUserInfo userInfo)
		{
			Dictionary<string, string> values = userInfo.ToDictionary();

			foreach (KeyValuePair<string, string> pair in values)
			{
				// These two keys are left out; every other pair becomes a user property.
				if (pair.Key != "msisdn_active" && pair.Key != "id_service")
				{
					_fireBase.SetUserProperty(pair.Key, pair.Value);
				}
			}
		}

		public void TrackView(string view)
		{
			var currentActivity = CrossCurrentActivity.Current.Activity;
			_fireBase.SetCurrentScreen(currentActivity, view, null);
		}

		private string GetViewId(string view)
		{
			string result = view;
			result = result.Replace('ą', 'a');
			result = result.Replace('ć', 'c');
			result = result.Replace('ę', 'e');
			result = result.Replace('ł', 'l');
			result = result.Replace('ń', 'n');
			result = result.Replace('ó', 'o');
			result = result.Replace('ś', 's');
			result = result.Replace('ź', 'z');
			result = result.Replace('ż', 'z');
			return result.Replace(' ', '_');
		}
    }
}
