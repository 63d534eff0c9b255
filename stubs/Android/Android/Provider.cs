// Stand-in for Mono.Android's Android.Provider namespace: the provider URIs and column names the
// app names, and the system settings of the stand-in phone (animations at their default scale).
namespace Android.Provider
{
    public static partial class CalendarContract
    {
        public static partial class Events
        {
            public static Android.Net.Uri ContentUri => Android.Net.Uri.Parse("content://com.android.calendar/events");
        }
    }

    public static partial class ContactsContract
    {
        public static partial class CommonDataKinds
        {
            public static partial class Phone
            {
                public const string ContentType = "vnd.android.cursor.dir/phone_v2";
                public const string Number = "data1";
            }
        }

        public static partial class Contacts
        {
            public static partial class InterfaceConsts
            {
                public const string DisplayName = "display_name";
                public const string PhotoThumbnailUri = "photo_thumb_uri";
            }
        }

        public static partial class ContactsColumns
        {
            public const string PhotoUri = "photo_uri";
        }

        public static partial class Data
        {
            public static partial class InterfaceConsts
            {
                public const string DisplayName = "display_name";
            }
        }

        public static partial class PhoneLookup
        {
            public static Android.Net.Uri ContentFilterUri => Android.Net.Uri.Parse("content://com.android.contacts/phone_lookup");
        }
    }

    public static partial class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionApplicationDevelopmentSettings = "android.settings.APPLICATION_DEVELOPMENT_SETTINGS";
        public const string ActionSecuritySettings = "android.settings.SECURITY_SETTINGS";
        public const string ActionSettings = "android.settings.SETTINGS";

        public static partial class Global
        {
            public const string AnimatorDurationScale = "animator_duration_scale";
            public const string TransitionAnimationScale = "transition_animation_scale";

            /// <summary>
            /// Always gives def in this stub, ignoring cr and name; Android returns the stored
            /// setting and falls back to def only when it is unset.
            /// </summary>
            public static float GetFloat(Android.Content.ContentResolver cr, string name, float def) => def;
        }

        public static partial class System
        {
            public const string AnimatorDurationScale = "animator_duration_scale";
            public const string TransitionAnimationScale = "transition_animation_scale";

            public static float GetFloat(Android.Content.ContentResolver cr, string name, float def) => def;
        }
    }
}

namespace Android.Telephony
{
    public enum PhoneType { None = 0, Gsm = 1 }

    /// <summary>A GSM phone with no SIM card readable.</summary>
    public partial class TelephonyManager : Java.Lang.Object
    {
        public static TelephonyManager FromContext(Android.Content.Context context) => new TelephonyManager();

        public PhoneType PhoneType => PhoneType.Gsm;
        public string SimSerialNumber => null;
    }
}
