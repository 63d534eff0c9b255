/*
 * Sends analytics hits to Google Analytics through one tracker created from the configured tracker
 * id. Actions become event hits, and exceptions become fatal exception hits carrying the stack
 * trace. TrackUserInfo only stores five user values. ViewBuilder attaches them to screen view hits
 * as custom dimensions 1 to 5, so they reach the tracker only with later TrackView calls.
 */
using Android.Content;
using Android.Gms.Analytics;
using QuareLix.Model.Analytics;
using QuareLix.Services;
using QuareLix.Utils;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;

namespace QuareLix.Droid.Impl
{
    public class GoogleAnalyticsHandler : IAnalyticsHandler
    {
        private Tracker _tracker;

        /// <summary>
        /// Kept in a fixed order: segment, market, plan name, login type, tech id; position i
        /// becomes custom dimension i + 1.
        /// </summary>
        private List<string> _userInfoParameters = new List<string>();

        public GoogleAnalyticsHandler(Context context)
        {
            string googleAnalyticsKey = GlobalSettings.GoogleAnalyticsTrackerId;

            GoogleAnalytics analytics = GoogleAnalytics.GetInstance(context);
            _tracker = analytics.NewTracker(googleAnalyticsKey);
            _tracker.SetAppName("Aplikacja Klienta");
        }

        public void TrackAction(string action, string category = null, string label = null, long? value = null)
        {
            Android.Gms.Analytics.HitBuilders.EventBuilder eventBuilder = new Android.Gms.Analytics.HitBuilders.EventBuilder();
            if (!string.IsNullOrEmpty(category))
            {
                eventBuilder.SetCategory(category);
            }
            eventBuilder.SetAction(action);
            if (!string.IsNullOrEmpty(label))
            {
                eventBuilder.SetLabel(label);
            }
            if (value.HasValue)
            {
                eventBuilder.SetValue(value.Value);
            }
            _tracker.Send(eventBuilder.Build());
        }
        
        public void TrackActions(string action, string category, string[] values)
        {

        }

        public void TrackException(Exception ex)
        {
            _tracker.Send(new Android.Gms.Analytics.HitBuilders.ExceptionBuilder()
                    .SetDescription(ex.StackTrace)
                    .SetFatal(true).Build());
        }

        public void TrackUserInfo(AnalyticsUserInfo userInfo)
        {
            // Cleared first, so a null userInfo leaves no dimensions on later views.
            _userInfoParameters.Clear();

            if (userInfo == null)
                return;

            // The mobile value is preferred over the fixed one, then empty; e.g. SegmentMobile
            // null and SegmentFix "B" gives dimension 1 "B".
            _userInfoParameters.Add(userInfo.SegmentMobile ?? userInfo.SegmentFix ?? string.Empty);
            _userInfoParameters.Add(userInfo.Market       ?? string.Empty);
            _userInfoParameters.Add(userInfo.PlanNameMobile ?? userInfo.PlanNameFix ?? string.Empty);
            _userInfoParameters.Add(userInfo.LoginType    ?? string.Empty);
            _userInfoParameters.Add(userInfo.TechId       ?? "unknown");
        }

        public void TrackNotification(string title, bool isInApp, Dictionary<string, string> parameters)
        {
        }

        public void TrackView(string view)
        {
            // The screen name is set on the tracker itself, so it stays for hits sent later
            // through it.
            _tracker.SetScreenName(view);
            _tracker.Send(ViewBuilder().Build());
        }

        private HitBuilders.HitBuilder ViewBuilder()
        {
            Android.Gms.Analytics.HitBuilders.ScreenViewBuilder screenViewBuilder = new HitBuilders.ScreenViewBuilder();

            for (int i = 0; i < _userInfoParameters.Count; i++)
                screenViewBuilder.SetCustomDimension(i + 1, _userInfoParameters[i]);

            return screenViewBuilder;
        }

		public void TrackParams(string action, Dictionary<string, string> parameters, string eventLabel)
		{
            foreach (KeyValuePair<string, string> param in parameters)
			{
				// A dictionary {"plan": "L"} sends one event with category eventLabel, action
				// action and label "plan L"; each further pair sends its own event.
				TrackAction(action, eventLabel, param.Key + " " + param.Value);
			}
		}
	}
}
