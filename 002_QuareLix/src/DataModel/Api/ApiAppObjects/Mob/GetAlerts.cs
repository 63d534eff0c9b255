/*
 * Turns the alerts reply for one lMsisdn into Alert objects, and also builds Alert objects from
 * notification payloads. GetAlerts sends its request with caching off to the alerts URL;
 * SetOutData stores the reply, and Alerts maps each raw alert through the Alert(alert, ...)
 * constructor on first read. Alert derives from DataBaseBaseObject, and SQLite.Ignore marks its
 * computed members and its product-request list. Both filling constructors turn a link string into
 * a category and an optional URL: http or https links get MOBILE_BALANCE, enum names map to their
 * category, and text that fails to parse ends as MOBILE_NO_ACTION.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;

using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.Utils;
using QuareLix.DataModel.Api;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetAlerts : ApiBaseObject
    {
        private getAlertsAPIOut mOutRawObject;

        /// <summary>
        /// Copied into every Alert built from the reply.
        /// </summary>
        public string mMsisdn = string.Empty;

        public static bool mAskForAlerts = true;

        /// <summary>
        /// Built once by the Alerts getter and then reused; out data set after the first read is
        /// not reflected in it.
        /// </summary>
        private List<Alert> _Alerts;

        public GetAlerts(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_ALERTS;
            // Caching is turned off for this request, and UrlString is set to the alerts address
            // right after the configuration is created.
            ApiDataConfiguration = new ApiConfiguration()
            {
                CacheEnabled = false
            };

            ApiDataConfiguration.UrlString = GlobalSettings.ApiAlertsUrl;

            var lApiRawObject = new getAlertsAPIIn
            {
                @object = _rawObject as ApiRawObjects.Teldero.@object
            };
            _apiDataIn = lApiRawObject;

            mMsisdn = lMsisdn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getAlertsAPIOut result = lOutData as getAlertsAPIOut;

            mOutRawObject = result;
            _apiDataOut = result;

            // On a fresh call, a null reply leaves ApiDataError unchanged; a cached reply only
            // gets flagged.
            if (!lCached)
            {
                if (result != null)
                {
                    ApiDataError = new ApiError(result.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        public List<Alert> Alerts
        {
            get
            {
                if (_Alerts == null)
                {
                    // Starts empty, so a missing reply or a missing alert array gives an empty
                    // list rather than null.
                    _Alerts = new List<Alert>();

                    if (mOutRawObject != null && mOutRawObject.alert != null)
                    {
                        _Alerts = mOutRawObject.alert.Select(alert =>
                        {
                            return new Alert(alert, mMsisdn);
                        }).ToList();
                    }
                }

                return _Alerts;
            }
        }
    }

    public class Alert : DataBase.DataBaseBaseObject
    {
        public string mMsisdn { get; set; }

        /// <summary>
        /// Values are not contiguous: 2 and 10 to 97 have no member. The constructors parse link
        /// text against these names case-sensitively, so the text must spell a name such as
        /// MOBILE_OFFER exactly, or be a number.
        /// </summary>
        public enum AlertCategory { MOBILE_NO_ACTION = -1, MOBILE_BALANCE = 0, MOBILE_INVOICES = 1, MOBILE_SERVICES = 3, MOBILE_RECHARGES = 4, MOBILE_MORE = 5, MOBILE_OFFER = 6, MOBILE_CONTACT = 7, MOBILE_ACCOUNT = 8, MOBILE_PERMISSIONS = 9, MOBILE_INFO_SINGIEL = 98, MOBILE_INFO = 99 };

        public alertAlertType mAlertType { get; set; }

        public string mAlertInfo { get; set; }

        public string mAlertServiceLinkText { get; set; }

        public string mAlertName { get; set; }

        [SQLite.IgnoreAttribute]
        public string Info { get { return (!string.IsNullOrEmpty(mAlertInfo) ? mAlertInfo : mAlertShortInfo); } }

        public string mAlertShortInfo { get; set; }

        [SQLite.IgnoreAttribute]
        public string ShortInfo
        {
            get
            {
                // Mirror of Info: short text first, full text as fallback, and an empty string if
                // the chosen one is null.
                string result = (string.IsNullOrEmpty(mAlertShortInfo) ? mAlertInfo : mAlertShortInfo) ?? string.Empty;
                // Cut to 70 characters plus "..." for short display; gives empty text if both info
                // texts are null.
                if (result.Length > 70)
                {
                    // A 100-character text becomes its first 70 characters plus "...", 73 in all;
                    // text of 70 characters or fewer is returned unchanged.
                    result = result.Substring(0, 70) + "...";
                }

                return result;
            }
        }

        public AlertCategory mAlertCategory { get; set; }

        public string mAlertLinkUrl { get; set; }

        public string mAlertImageUrl{ get; set; }

        public string mAlertTimeStampString { get; set; }

        public string mAlertTimeStampLongString { get; set; }

        public bool mIsRead { get; set; }

        public bool mCanBeDisplayedInNotification { get; set; }

        public bool mIsFavourite { get; set; }

        [SQLite.IgnoreAttribute]
        public List<AlertServiceDatabaseObject> mProductRequestList { get; set; }

        /// <summary>
        /// Leaves every member at its default, including a null mProductRequestList.
        /// </summary>
        public Alert() : base()
        {
        }

        public Alert(alert aAlert, string lMsisdn) : base()
        {
            mMsisdn = lMsisdn;

            try
            {
                if (!string.IsNullOrEmpty(aAlert.alertLinkType))
                {
                    // A web link becomes the URL, and the category is set to MOBILE_BALANCE.
                    if (aAlert.alertLinkType.StartsWith("http://") || aAlert.alertLinkType.StartsWith("https://"))
                    {
                        mAlertLinkUrl = aAlert.alertLinkType;
                        mAlertCategory = AlertCategory.MOBILE_BALANCE;
                    }
                    else
                    {
                        // Case-sensitive parse: a name like MOBILE_OFFER gives that value, and a
                        // numeric string gives the cast value even if no member has it; any other
                        // text throws, and the catch below sets MOBILE_NO_ACTION.
                        mAlertCategory = (AlertCategory)System.Enum.Parse(typeof(AlertCategory), aAlert.alertLinkType, false);
                    }
                }
                else
                {
                    mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
                }
            }
            catch (System.Exception)
            {
                mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
            }

            mAlertName = aAlert.alertName;
            mAlertShortInfo = aAlert.alertShortInfo;
            mAlertType = aAlert.alertType;
            mAlertInfo = aAlert.alertInfo;
            mIsRead = false;
            mIsFavourite = false;
            mCanBeDisplayedInNotification = true;
            mAlertServiceLinkText = aAlert.alertServiceLinkText;

            // A missing or empty alertService array leaves an empty list.
            bool hasProductRequests = aAlert.alertService != null && aAlert.alertService.Length > 0;

            mProductRequestList = new List<AlertServiceDatabaseObject>();
            if (hasProductRequests)
            {
                mProductRequestList = aAlert.alertService.Select(alertService => new AlertServiceDatabaseObject(alertService)).ToList();
            }

            // The timestamps record when this object was built, not a time from the reply; both
            // formats come from the same instant.
            DateTime dateTime = DateTime.Now;
            mAlertTimeStampString = dateTime.ToString("dd.MM.yyyy");
            mAlertTimeStampLongString = dateTime.ToString("dd.MM.yyyy HH:mm");
        }

        /// <summary>
        /// Builds an alert from a notification payload, using desc for both info texts. Unlike the
        /// other constructor, this one leaves mCanBeDisplayedInNotification false and
        /// mAlertTimeStampLongString null.
        /// </summary>
        public Alert(AlertNotification lAlert, string lMsisdn) : base()
        {
            mMsisdn = lMsisdn;

            try
            {
                if(lAlert.notification_link != null)
                {
                    // Only link_url is read; link_type is not used here.
                    ParseActionFromString(lAlert.notification_link.link_url);
                }
                else
                {
                    mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
                }

            }
            catch (System.Exception)
            {
                mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
            }

            mAlertName = lAlert.title;
            mAlertShortInfo = lAlert.desc;
            mAlertType = alertAlertType.info;
            mAlertInfo = lAlert.desc;
            mIsRead = false;
            mIsFavourite = false;
            mAlertServiceLinkText =  string.Empty;
            mProductRequestList = new List<AlertServiceDatabaseObject>();
            mAlertTimeStampString = DateTime.Now.ToString("dd.MM.yyyy");
        }

        public void ParseActionFromString(string rawAction)
        {
            if (!string.IsNullOrEmpty(rawAction))
            {
                if (rawAction.StartsWith("http://") || rawAction.StartsWith("https://"))
                {
                    mAlertLinkUrl = rawAction;
                    mAlertCategory = AlertCategory.MOBILE_BALANCE;
                }
                else if (rawAction.StartsWith("pl.dravarix://"))
                {
                    // The category is left as it was; on a newly built Alert that is the default
                    // value 0, which is MOBILE_BALANCE.
                    mAlertLinkUrl = rawAction;
                }
                else
                {
                    mAlertLinkUrl = string.Empty;
                    // TryParse is case-sensitive here and, like Parse, also accepts numeric
                    // strings.
                    if (System.Enum.TryParse<AlertCategory>(rawAction, out AlertCategory ac))
                    {
                        mAlertCategory = ac;
                    }
                    else
                    {
                        mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
                    }
                }
            }
            else
            {
                mAlertCategory = AlertCategory.MOBILE_NO_ACTION;
            }
        }

        public override string ToString()
        {
            // Summary text for logging; mId is inherited from DataBaseBaseObject.
            return "name: " + mAlertName + ", desc: " + mAlertShortInfo + ", mID: " + mId + ", isRead: " + mIsRead + ", category: " + mAlertCategory + ", url: " + mAlertLinkUrl;
        }
    }

    /// <summary>
    /// A product request attached to an alert, copied field by field from the raw productRequest;
    /// the constructor does not set mAlertId, so it stays 0.
    /// </summary>
    public class AlertServiceDatabaseObject : DataBase.DataBaseBaseObject
    {
        public int mAlertId { get; set; }

        public AlertServiceDatabaseObject(productRequest alertService) : base()
        {
            mType = alertService.type;
            mAlertServiceId = alertService.id;
            mPackageId = alertService.packageId;
            mStatus = alertService.status;
        }

        public productRequestType mType { get; set; }

        public string mAlertServiceId { get; set; }

        public string mPackageId { get; set; }

        public string mStatus { get; set; }
    }

    /// <summary>
    /// Wraps a notification payload; its AlertNotification feeds the Alert(AlertNotification, ...)
    /// constructor.
    /// </summary>
    public class AlertJsonModel : ApiBaseJsonObject
    {
        public AlertNotification notification { get; set; }
    }

    public class NotificationLink
    {
        public string link_type { get; set; }
        public string link_url { get; set; }
    }

    public class AlertNotification
    {
        public string title { get; set; }
        public string desc { get; set; }
        public NotificationLink notification_link { get; set; }
    }
}
