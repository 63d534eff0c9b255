/*
 * Creates alarms and calendar events and deletes events by string id, with a settable EventId.
 * CalendarFrequently supplies the repeat intervals.
 */
namespace QuareLix.Utils.Interfaces
{
    using System;
    using System.Threading.Tasks;

    public interface ICalendarAlarmUtil
    {
        string EventId { get; set; }

        /// <summary>
        /// This overload takes no date and returns nothing. The DateTime overload returns
        /// Task&lt;bool&gt;. Both default to an empty title and MONTHLY.
        /// </summary>
        void CreateAlarm(string title = "", CalendarFrequently frequently = CalendarFrequently.MONTHLY);

        Task<bool> CreateAlarm(DateTime date, string title = "", CalendarFrequently frequently = CalendarFrequently.MONTHLY);

        void AddEvent(DateTime startTime, DateTime endTime, string deepLink, string offerName, string details, bool isAllDay = false);

        void DeleteEvent(string id);
    }

    public enum CalendarFrequently
    {
        /// <summary>
        /// Values are explicit, from YEARLY 0 to ONCE 6, so reordering members keeps the stored
        /// numbers.
        /// </summary>
        YEARLY = 0, MONTHLY = 1, WEEKLY = 2, DAILY = 3, HOURLY = 4, MINUTELY = 5, ONCE = 6
    }
}
