/*
 * Turns one raw call record from the API into display-ready fields: a parsed timestamp and a
 * day-level string for it, the dialed number, the call type name, the duration as a TimeSpan and
 * as readable text, the gross cost as a double, and a UsageType. The constructor does all parsing
 * in one try block. A failure at any step is logged and sets the string fields to "null" instead
 * of throwing. GetUsageType and UsageTypeToString map between raw call type names and the
 * UsageType enum, in opposite directions.
 */
using System;
using System.Globalization;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class ConnectionDetails
    {
        public DateTime mConnectionTimeStamp;
        public string mConnectionTimeStampString;
        public string mDialedNumber;
        public string mCallName;
        public TimeSpan mCallDuration;
        public string mCallDurationString;
        public double mCost;
        public UsageType mUsgaeType;

        public ConnectionDetails( callDetails lApiRawCall )
        {
            try
            {
                // The raw date must match this pattern exactly, with 24-hour time and seconds. Any
                // other shape throws FormatException and lands in the catch.
                mConnectionTimeStamp = DateTime.ParseExact( lApiRawCall.callDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture );
                // Only day, month and year go into the string; the time of day stays in
                // mConnectionTimeStamp.
                mConnectionTimeStampString = mConnectionTimeStamp.ToString( "dd.MM.yyyy" );
                mDialedNumber = lApiRawCall.dialedNumber;
                mCallName = lApiRawCall.callTypeName;
                // callDuration is read as a count of seconds and may be fractional; for example
                // "125" gives a TimeSpan of 2 minutes 5 seconds.
                double lTotalConnectionDurationSeconds = double.Parse( lApiRawCall.callDuration, CultureInfo.InvariantCulture );
                mCallDuration = TimeSpan.FromSeconds( lTotalConnectionDurationSeconds  );
                // The raw amount may use a comma as the decimal separator. Swapping it for a dot
                // lets the invariant-culture parse accept it, so "12,50" becomes 12.5.
                mCost = double.Parse( lApiRawCall.grossAmount.Replace( ",","." ), CultureInfo.InvariantCulture );
                mCallDurationString = ValueConverter.HumanReadableSecondsCount( lTotalConnectionDurationSeconds );
                // GetUsageType returns null for an unknown name, and .Value then throws
                // InvalidOperationException. So an unrecognized call type is handled by the catch
                // like any parse failure.
                mUsgaeType = GetUsageType( lApiRawCall.callTypeName ).Value;
            }
            catch ( Exception lEx )
            {
                // Fields assigned before the failing step keep their values. mCost, mCallDuration
                // or mConnectionTimeStamp may hold parsed data while the strings read "null", and
                // mUsgaeType keeps its default.
                mConnectionTimeStampString = "null";
                mDialedNumber = "null";
                mCallName = "null";
                mCallDurationString = "null";
                Log.e( this, "can not parse connection details", lEx );
            }
        }

        /// <summary>
        /// Compares the lowercased name against fixed names and returns the first match, or logs
        /// and returns null. The argument must be non-null because ToLower is called on it. Since
        /// the input is lowercased, "Lokalne" still maps to LOCAL.
        /// </summary>
        public static UsageType? GetUsageType( string lRawUsageType )
        {
            if (lRawUsageType.ToLower().Equals("lokalne"))
                return UsageType.LOCAL;
            if (lRawUsageType.ToLower().Equals("międzystrefowe"))
                return UsageType.DLD;
            if (lRawUsageType.ToLower().Equals("międzynarodowe"))
                return UsageType.INTERNATIONAL;
            if (lRawUsageType.ToLower().Equals("t-mobile"))
                return UsageType.T_MOBILE;
            if (lRawUsageType.ToLower().Equals("plus gsm"))
                return UsageType.PLUS_GSM;
            if (lRawUsageType.ToLower().Equals("orange"))
                return UsageType.ORANGE;
            if (lRawUsageType.ToLower().Equals("play"))
                return UsageType.PLAY;
            if (lRawUsageType.ToLower().Equals("skrócone"))
                return UsageType.SHORTENDED;
            if (lRawUsageType.ToLower().Equals("infolinia 070x"))
                return UsageType.HOTLINE_070X;
            if (lRawUsageType.ToLower().Equals("infolinia 080x"))
                return UsageType.HOTLINE_080X;
            if (lRawUsageType.ToLower().Equals("telefonia internetowa"))
                return UsageType.VOIP;
            if (lRawUsageType.ToLower().Equals("teleinformatyczne"))
                return UsageType.TELEINF;
            if (lRawUsageType.ToLower().Equals("cyfrowy polsat"))
                return UsageType.DIGITAL_POLSAT;
            if (lRawUsageType.ToLower().Equals("komórkowe pozostałe"))
                return UsageType.OTHER_MOBILE;
            if (lRawUsageType.ToLower().Equals("mobyland"))
                return UsageType.MOBYLAND;
            if (lRawUsageType.ToLower().Equals("centerne"))
                return UsageType.CENTERNET;
            if (lRawUsageType.ToLower().Equals("inne"))
                return UsageType.OTHER;
            if (lRawUsageType.ToLower().Equals("infolinie"))
                return UsageType.HOTLINE;
            if (lRawUsageType.ToLower().Equals("audiotext"))
                return UsageType.AUDIOTEXT;

            // Equality rather than prefix matching keeps "komórkowe" apart from "komórkowe
            // pozostałe", so the order of these checks doesn't change the result.
            if (lRawUsageType.ToLower().Equals("komórkowe")) {
                return UsageType.MOBILE;
            }

            Log.d("", "There is no such type defined");
            return null;
        }
            

        /// <summary>
        /// Reverse mapping for display. Some names come back capitalized, and any value without a
        /// branch falls back to "inne", the same text OTHER gives. Every returned text maps back to
        /// its value through GetUsageType, which lowercases before comparing.
        /// </summary>
        public static string UsageTypeToString( UsageType lUsageType )
        {
            if (lUsageType == UsageType.LOCAL)
                return "lokalne";
            if (lUsageType == UsageType.DLD)
                return "międzystrefowe";
            if (lUsageType == UsageType.INTERNATIONAL)
                return "międzynarodowe";
            if (lUsageType == UsageType.T_MOBILE)
                return "T-Mobile";
            if (lUsageType == UsageType.PLUS_GSM)
                return "Plus GSM";
            if (lUsageType == UsageType.ORANGE)
                return "Orange";
            if (lUsageType == UsageType.PLAY)
                return "Play";
            if (lUsageType == UsageType.SHORTENDED)
                return "skrócone";
            if (lUsageType == UsageType.HOTLINE_070X)
                return "infolinia 070x";
            if (lUsageType == UsageType.HOTLINE_080X)
                return "infolinia 080x";
            if (lUsageType == UsageType.VOIP)
                return "telefonia internetowa";
            if (lUsageType == UsageType.TELEINF)
                return "teleinformatyczne";
            if (lUsageType == UsageType.DIGITAL_POLSAT)
                return "Cyfrowy Polsat";
            if (lUsageType == UsageType.OTHER_MOBILE)
                return "komórkowe pozostałe";
            if (lUsageType == UsageType.MOBYLAND)
                return "Mobyland";
            if (lUsageType == UsageType.CENTERNET)
                return "CenterNe";
            if (lUsageType == UsageType.OTHER)
                return "inne";
            if (lUsageType == UsageType.HOTLINE)
                return "infolinie";
            if (lUsageType == UsageType.AUDIOTEXT)
                return "audiotext";
            if (lUsageType == UsageType.MOBILE)
                return "komórkowe";
            return "inne";
        }
    }
}
