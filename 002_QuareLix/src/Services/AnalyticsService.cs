/*
 * Sends analytics events to every registered handler, but only while the data collection setting
 * is on; with it off, each public method returns before touching a handler. Handlers are added
 * with RegisterHandler and called in registration order. BuildAccountInfo turns the active user's
 * last used product into an AnalyticsUserInfo, choosing a fixed-line or mobile layout by user type
 * and mapping enum values to the label strings sent to collectors. TrackApiError reuses
 * TrackAction, while TrackMsisdnOrServiceId goes to a single handler only.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Model.Analytics;
using QuareLix.Services.Analytics;
using QuareLix.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.Services
{
    public class AnalyticsService : IAnalyticsService, IAnalyticsHandler
    {
        /// <summary>
        /// Handlers are kept in registration order, and duplicates are kept too, so a handler added
        /// twice receives each event twice.
        /// </summary>
        private List<IAnalyticsHandler> _analyticsHandlers = new List<IAnalyticsHandler>();

        public void RegisterHandler(IAnalyticsHandler analyticsHandler)
        {
            _analyticsHandlers.Add(analyticsHandler);
        }

        public void TrackUserInfo(AnalyticsUserInfo userInfo)
        {
            // The same setting check opens every tracking method, so turning collection off
            // silences all handlers at once.
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackUserInfo(userInfo);
            }
        }

        public void TrackAction(string action, string category = null, string label = null, long? value = null)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackAction(action, category, label, value);
            }
        }

        public void TrackParams(string action, Dictionary<string, string> parameters, string eventLabel)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackParams(action, parameters, eventLabel);
            }
        }

        public void TrackActions(string action, string category, string[] values)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackActions(action, category, values);
            }
        }

        public void TrackException(Exception ex)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackException(ex);
            }
        }

        public void TrackView(string view)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackView(view);
            }
        }

        public void TrackNotification(string title, bool isInApp, Dictionary<string, string> parameters)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }
            foreach (var handler in _analyticsHandlers)
            {
                handler.TrackNotification(title, isInApp, parameters);
            }
        }

        public void TrackApiError(string serviceName, int errorCode)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }

            // Sent as an action named after the service, under the fixed category, with the error
            // code as its label; for example service name X and code 500 give TrackAction("X",
            // category, "500").
            TrackAction($"{serviceName}", "Błąd", errorCode.ToString());
        }

        public void BuildAccountInfo(User activeUser)
        {
            // A null user, like collection being off, ends the call without tracking anything.
            if (!MOSetting.DataCollecion || activeUser == null)
            {
                return;
            }

            UserProduct userProduct = activeUser.LastUsedUserProduct();
            // With no last used product there is nothing to describe, so nothing is tracked.
            if (userProduct != null)
            {
                // Only FIX users get the fixed-line entry; any other user type is treated as
                // mobile.
                AnalyticsUserInfo userInfo = activeUser.mUserType == UserType.FIX ? CreateFixAccountEntry(activeUser, userProduct) : CreateMobileAccountEntry(activeUser, userProduct);
                TrackUserInfo(userInfo);
            }
        }

        private static AnalyticsUserInfo CreateMobileAccountEntry(User user, UserProduct prod)
        {
            // Mobile details come from parsing the product's extra data, and the product label is
            // sent as MSISDN.
            MobProduct product = new MobProduct(prod.mExtraData);

            // A missing tech id is reported as "unknown" rather than null.
            return new AnalyticsUserInfo
            {
                LoginType = LoginTypeToCollectorString(user.mLoginType),
                Market = ContractTypeToCollectorString(product.mContractType),
                PlanNameMobile = product.mTariffName,
                SegmentMobile = MobileSegmentTypeToCollectorString(product.mSegmentType),
                TechId = user.mTechId ?? "unknown",
                IsMagnum = user.mIsMagnum,
                MSISDN = prod.mLabel
            };
        }

        private static AnalyticsUserInfo CreateFixAccountEntry(User user, UserProduct prod)
        {
            // Fixed-line entries read only the segment from the extra data; the plan name is the
            // product's second label, and the label becomes IdService.
            Segment segmentType = FixProduct.GetSegmentFromExtraData(prod.mExtraData);

            return new AnalyticsUserInfo
            {
                LoginType = LoginTypeToCollectorString(user.mLoginType),
                PlanNameFix = prod.mSecondLabel,
                SegmentFix = FixSegmentTypeToCollectorString(segmentType),
                TechId = user.mTechId ?? "unknown",
                IsMagnum = user.mIsMagnum,
                IdService = prod.mLabel
            };
        }


        /// <summary>
        /// Each mapper below falls back to a fixed unknown string for any unlisted enum value, so
        /// an unexpected value still yields a label.
        /// </summary>
        private static string LoginTypeToCollectorString(LoginType lLoginType)
        {
            return lLoginType switch
            {
                LoginType.LOGIN_PASSWORD => "login i hasło",
                LoginType.AUTO => "autologowanie",
                LoginType.SMS => "logowanie SMSem",
                _ => "nieznany",
            };
        }

        private static string MobileSegmentTypeToCollectorString(MobileSegmentType segmentType)
        {
            return segmentType switch
            {
                MobileSegmentType.Ind => "ind",
                MobileSegmentType.Biz => "biz",
                _ => "nieznany",
            };
        }

        /// <summary>
        /// Fixed segment strings end in _fix, unlike the mobile segment strings, and this includes
        /// the fallback.
        /// </summary>
        private static string FixSegmentTypeToCollectorString(Segment segmentType)
        {
            return segmentType switch
            {
                Segment.Ind => "ind_fix",
                Segment.Biz => "biz_fix",
                _ => "nieznany_fix",
            };
        }

        private static string ContractTypeToCollectorString(MobileContractType contractType)
        {
            return contractType switch
            {
                MobileContractType.Postpaid => "postpaid",
                MobileContractType.Prepaid => "prepaid",
                MobileContractType.Mix => "mix",
                _ => "nieznany",
            };
        }

        /// <summary>
        /// The label serves as both the single parameter key and the event label, under the action
        /// Click; for example ("x", "y") sends parameters {x: y} with label x.
        /// </summary>
        public void TrackMsisdnOrServiceId(string eventLabel, string eventValue)
        {
            if (!MOSetting.DataCollecion)
            {
                return;
            }

            // Only the first ITelvilinHandler gets this event; the other handlers never see it.
            ITelvilinHandler analytics = _analyticsHandlers.OfType<ITelvilinHandler>().FirstOrDefault();
            if (analytics != null)
            {
                analytics.TrackParams("Click", new Dictionary<string, string>
                {
                    { eventLabel, eventValue }
                }, eventLabel);
            }
        }

    }
}
