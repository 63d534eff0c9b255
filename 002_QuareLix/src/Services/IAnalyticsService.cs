/*
 * IAnalyticsHandler declares tracking calls for user info, views, actions, notifications,
 * exceptions and parameter sets. IAnalyticsService extends it with handler registration, API-error
 * tracking, account info built from a User, and MSISDN or service-id tracking.
 */
namespace QuareLix.Services
{
    using System;
    using System.Collections.Generic;
    using QuareLix.DataModel.UserLayer;
    using QuareLix.Model.Analytics;

    public interface IAnalyticsHandler
    {
        void TrackUserInfo(AnalyticsUserInfo userInfo);

        void TrackView(string view);

        /// <summary>
        /// Only action is required; category, label and the nullable long value are optional.
        /// </summary>
        void TrackAction(string action, string category = null, string label = null, long? value = null);

        void TrackActions(string action, string category, string[] values);

        void TrackNotification(string title, bool isInApp, Dictionary<string, string> parameters);

        void TrackException(Exception ex);

        void TrackParams(string action, Dictionary<string, string> parameters, string eventLabel);
    }

    /// <summary>
    /// Because it inherits IAnalyticsHandler, a service instance itself satisfies the type that
    /// RegisterHandler accepts.
    /// </summary>
    public interface IAnalyticsService : IAnalyticsHandler
    {
        void RegisterHandler(IAnalyticsHandler analyticsHandler);

        void TrackApiError(string serviceName, int errorCode);

        void BuildAccountInfo(User activeUser);

        void TrackMsisdnOrServiceId(string eventLabel, string eventValue);
    }
}
