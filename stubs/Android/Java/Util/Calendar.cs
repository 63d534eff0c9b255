// Stands in for java.util.Calendar, its field numbers (Mono.Android's CalendarField) and java.util.TimeZone:
// a date-time in a time zone, set field by field and read back as milliseconds since 1970, done with .NET's
// DateTime and TimeZoneInfo.
using System;
using Android.Runtime;

namespace Java.Util
{
	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		Date = 5,
		HourOfDay = 11,
		Minute = 12,
	}

	[Register ("java/util/TimeZone", DoNotGenerateAcw = true)]
	public partial class TimeZone : Java.Lang.Object
	{
		internal readonly TimeZoneInfo info;

		TimeZone (TimeZoneInfo info)
		{
			this.info = info;
		}

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);
	}

	[Register ("java/util/Calendar", DoNotGenerateAcw = true)]
	public partial class Calendar : Java.Lang.Object
	{
		readonly TimeZoneInfo zone;
		int year, month, date, hourOfDay, minute, second, millisecond;

		Calendar (TimeZone zone)
		{
			this.zone = zone.info;
			var now = TimeZoneInfo.ConvertTime (DateTimeOffset.UtcNow, this.zone);
			year = now.Year;
			month = now.Month - 1;
			date = now.Day;
			hourOfDay = now.Hour;
			minute = now.Minute;
			second = now.Second;
			millisecond = now.Millisecond;
		}

		public static Calendar GetInstance (TimeZone zone) => new Calendar (zone);

		// Month is 0-based, as in Java.
		public void Set (CalendarField field, int value)
		{
			switch (field) {
			case CalendarField.Year: year = value; break;
			case CalendarField.Month: month = value; break;
			case CalendarField.Date: date = value; break;
			case CalendarField.HourOfDay: hourOfDay = value; break;
			case CalendarField.Minute: minute = value; break;
			default: throw new ArgumentOutOfRangeException (nameof (field));
			}
		}

		// Fields out of range roll over into the next larger one, as Java's lenient calendar does.
		public long TimeInMillis {
			get {
				var local = new DateTime (year, 1, 1).AddMonths (month).AddDays (date - 1)
					.AddHours (hourOfDay).AddMinutes (minute).AddSeconds (second).AddMilliseconds (millisecond);
				return new DateTimeOffset (local, zone.GetUtcOffset (local)).ToUnixTimeMilliseconds ();
			}
		}
	}
}
