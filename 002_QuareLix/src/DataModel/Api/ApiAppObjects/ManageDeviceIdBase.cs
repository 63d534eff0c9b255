/*
 * Builds the request that adds or removes a device identifier, either an advertising id or a push
 * token, for a user. CreateRequest picks the request by user type. MOBILE gets a
 * Mob.ManageDeviceId with Teldero uniqueData. Every other type (FIX, PROSPECT, UNKNOWN) gets a
 * Fix.ManageDeviceId with Ptp uniqueData, which also carries the platform name as payload. Both
 * carry the OS version, the action code, the data type and the id. Subclasses must supply their
 * own SetOutData and can keep their parsed response in _outRawObject.
 */
using System;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    internal abstract class ManageDeviceIdBase : ApiBaseObject
    {
        protected object _outRawObject;
        public abstract override void SetOutData(object lOutData, bool lCached = false);

        public ManageDeviceIdBase(string lAppVersion) :base(lAppVersion)
        {
        }

        public ManageDeviceIdBase(string lAppVersion, string lMsisdn) : base(lAppVersion, lMsisdn)
        {
        }

        public static ManageDeviceIdBase CreateAdvertisingIdRequest(UserLayer.UserType type, string id, ManageAction action = ManageAction.Add)
        {
            return CreateRequest(type, id, "advertisingId", action);
        }

        /// <summary>
        /// The data type depends on the platform the app runs on, so the backend can tell Android
        /// tokens from iOS ones.
        /// </summary>
        public static ManageDeviceIdBase CreateGcmTokenRequest(UserLayer.UserType type, string id, ManageAction action = ManageAction.Add)
        {
            return CreateRequest(type, id, GcmTokenDataType(), action);
        }

        private static ManageDeviceIdBase CreateRequest(UserLayer.UserType type, string id, string dataType, ManageAction action)
        {
            if (type == UserLayer.UserType.MOBILE)
            {
                var data = new uniqueData {
                    osVersion = CrossDeviceInfo.Current.Version,
                    uniqueDataAction = ManageActionToApiString(action),
                    uniqueDataType = dataType,
                    uniqueId = id,
                };
                return new Mob.ManageDeviceId(data);    
            }
            else
            {
                var data = new ApiRawObjects.Ptp.uniqueData {
                    osVersion = CrossDeviceInfo.Current.Version,
                    uniqueDataAction = ManageActionToApiString(action),
                    uniqueDataType = dataType,
                    uniqueId = id,
                    uniqueDataPayload = GetPlatform(),
                };
                return new Fix.ManageDeviceId(data);   
            }
        }

        /// <summary>
        /// Android gives "android.gcm.token", iOS gives "ios.apns.token" and any other platform
        /// gives "gcm.token".
        /// </summary>
        private static string GcmTokenDataType()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return "android.gcm.token";
                case Device.iOS:
                    return "ios.apns.token";
                default:
                    return "gcm.token";
            }
        }

        /// <summary>
        /// Only Android and iOS have a name; on any other platform the payload is null.
        /// </summary>
        private static string GetPlatform()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return "android";
                case Device.iOS:
                    return "ios";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Add is sent as "a" and Remove as "d"; any other ManageAction value gives null.
        /// </summary>
        private static string ManageActionToApiString(ManageAction action)
        {
            switch (action)
            {
                case ManageAction.Add:
                    return "a";
                case ManageAction.Remove:
                    return "d";
                default:
                    return null;
            }
        }
    }
}
