/*
 * Puts subscription reminders into the Android calendar in one of two ways: it opens the system
 * calendar editor with a title and an optional recurrence, or, once calendar permission is
 * granted, it inserts an event row directly through the content resolver. The inserted row's URI
 * is kept in EventId, and DeleteEvent later parses that string to remove the event. All calendar
 * access goes through the activity that CrossCurrentActivity tracks.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Provider;
using Java.Util;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(QuareLix.Droid.Impl.CalendarAlarmManager))]
namespace QuareLix.Droid.Impl
{
    public class CalendarAlarmManager : ICalendarAlarmUtil
    {
        public CalendarAlarmManager()
        {
        }

        public string EventId { get; set; }

        /// <summary>
        /// Opens the calendar app's edit screen so the user confirms the event. The recurrence rule
        /// is the enum name upper-cased, so WEEKLY gives FREQ=WEEKLY, and ONCE adds no rule. When
        /// no app handles the intent, the exception is swallowed and nothing happens.
        /// </summary>
        public void CreateAlarm(string title, CalendarFrequently frequently)
        {
            try
            {
                var intent = new Intent(Intent.ActionEdit);
                intent.SetType("vnd.android.cursor.item/event");
                intent.PutExtra("title", title);

                if (frequently != CalendarFrequently.ONCE)
                {
                    intent.PutExtra("rrule", $"FREQ={frequently.ToString().ToUpper()}");
                }

                CrossCurrentActivity.Current.Activity?.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
            }
        }

        public Task<bool> CreateAlarm(DateTime date, string title = "", CalendarFrequently frequently = CalendarFrequently.DAILY)
        {
            return Task.FromResult(false);
        }

        public async void AddEvent(DateTime startTime, DateTime endTime, string deepLink, string offerName, string details, bool isAllDay = false)
        {
            // Asks for calendar permission first; if it is refused, the event is silently not
            // added.
            var areGranted = await Common.CheckAndRequestPermissions(new Plugin.Permissions.Abstractions.Permission[] { Plugin.Permissions.Abstractions.Permission.Calendar});

            if(areGranted)
                AddAppointment(startTime, endTime, offerName, details, deepLink, isAllDay);
        }


        void AddAppointment(DateTime startTime, DateTime endTime, string subject, string details, string deepLink, bool isAllDay)
        {
            var appPackageName = CrossCurrentActivity.Current.AppContext.PackageName;
            int totalDays;
            // Counts whole days from today to the end date to choose the title and recurrence. An
            // end date of tomorrow gives 1; today or earlier gives 0 or less.
            totalDays = (int)endTime.Date.Subtract(DateTime.Now.Date).TotalDays;

            // Moves a weekend start to the following Monday and keeps the time of day: Saturday
            // adds two days, Sunday adds one.
            if (startTime.DayOfWeek == DayOfWeek.Saturday)
            {
                startTime = startTime.AddDays(2);
            }
            else if (startTime.DayOfWeek == DayOfWeek.Sunday)
            {
                startTime = startTime.AddDays(1);
            }

            var eventValues = new ContentValues();
            eventValues.Put("calendar_id", 1);
            eventValues.Put("description", details);
            eventValues.Put("dtstart", GetDateTimeMS(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute));
            // The event lasts one hour from the possibly shifted start, so a Saturday 10:00 start
            // becomes Monday 10:00 to 11:00.
            eventValues.Put("dtend", GetDateTimeMS(startTime.Year, startTime.Month, startTime.Day, startTime.Hour + 1, startTime.Minute));
            eventValues.Put("eventTimezone", "UTC");
            eventValues.Put("eventEndTimezone", "UTC");
            eventValues.Put("availability", "Free");
            eventValues.Put("allDay", isAllDay ? "1" : "0");
            eventValues.Put("hasAlarm", "1");
            eventValues.Put("customAppPackage", appPackageName);
            eventValues.Put("customAppUri", deepLink);

            // An ended subscription gets a daily reminder with no end date. Otherwise the reminder
            // repeats every two weeks until the end time, written in yyyyMMddTHHmmssZ form.
            if (totalDays <= 0)
            {
                eventValues.Put("title", WordingExtension.Value(Str.CalendarEventEndedSubscription));
                eventValues.Put("rrule", $"FREQ={CalendarFrequently.DAILY.ToString().ToUpper()}");
            }
            else
            {
                eventValues.Put("title", (WordingExtension.Value(Str.CalendarEventEndOfSubscription)));
                eventValues.Put("rrule", $"FREQ={CalendarFrequently.WEEKLY.ToString().ToUpper()};INTERVAL=2;UNTIL={endTime.ToString("yyyyMMdd'T'HHmmss'Z'")}");
            }

            var uri = CrossCurrentActivity.Current.Activity.ContentResolver.Insert(CalendarContract.Events.ContentUri, eventValues);
            // Keeps the new row's URI as a string for DeleteEvent; it is null if the insert
            // returned nothing.
            EventId = uri?.ToString();
        }

        long GetDateTimeMS(int yr, int month, int day, int hr, int min)
        {
            var calendar = Calendar.GetInstance(Java.Util.TimeZone.Default);

            calendar.Set(CalendarField.Date, day);
            calendar.Set(CalendarField.HourOfDay, hr);
            calendar.Set(CalendarField.Minute, min);
            // Java Calendar months start at zero, so January (1) is stored as 0.
            calendar.Set(CalendarField.Month, month - 1);
            calendar.Set(CalendarField.Year, yr);
            return calendar.TimeInMillis;
        }

        /// <summary>
        /// Deletes the row whose URI string was stored in EventId; a null id is ignored.
        /// </summary>
        public void DeleteEvent(string eventId)
        {
            if (eventId == null)
                return;
            var uri = Android.Net.Uri.Parse(eventId);
            var resolver = CrossCurrentActivity.Current.Activity.ContentResolver;
            resolver.Delete(uri, null, null);
        }
    }
}
