/*
 * Holds the date, time, title and description of a reminder and saves it as a calendar alarm
 * through the ICalendarAlarmUtil resolved from DependencyService. The constructor preselects
 * tomorrow at the current time of day. Prepare then takes the title and reminder type from a
 * ReminderBundle and picks the description text for that type. The save command merges PickDate
 * and PickTime into one DateTime and chooses, by type, a monthly or one-time alarm and the
 * matching success and failure messages.
 */
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
    /// <summary>
    /// Reminder view model.
    /// </summary>
	public class ReminderViewModel : BaseViewModel
	{
        /// <summary>
        /// This initial value is replaced in the constructor by tomorrow's date.
        /// </summary>
        private DateTime _pickDate = DateTime.Now;
        private TimeSpan _pickTime;
        private string _title;
        private string _description;

        /// <summary>
        /// Defaults to Payment, the first enum member, when Prepare gets no ReminderBundle, so
        /// saving then schedules a monthly alarm.
        /// </summary>
        private RemainderType _reminderType;

        #region command

        public ICommand SaveButtonClicked { get; protected set; }

        #endregion

        #region binding value

        public DateTime PickDate
        {
            get { return _pickDate; }
            set { SetProperty(ref _pickDate, value); }
        }

        public TimeSpan PickTime
        {
            get { return _pickTime; }
            set { SetProperty(ref _pickTime, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value); }
        }

        #endregion

        /// <summary>
        /// The type of the reminder.
        /// </summary>
        public enum RemainderType
        {
            Payment,
            Offer
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuareLix.ViewModel.CommonModel.ReminderViewModel"/> class.
        /// </summary>
		public ReminderViewModel()
        {
            // Today is already midnight, so the default date is the start of the next day.
            PickDate = DateTime.Today.Date.AddDays(1);
            // Seconds and fractions kept here are dropped when the alarm date is built.
            PickTime = DateTime.Now.TimeOfDay;
            SaveButtonClicked = new Command(async () => await SaveEventIntoCalendar());
        }

        /// <summary>
        /// Prepare Payment Reminder View with the specified bundle.
        /// </summary>
        /// <param name="bundle">Bundle.</param>
        public override void Prepare(NavigationBundle bundle)
        {
            if (!(bundle is ReminderBundle paymentReminderBundle))
            {
                return;
            }

            // Writes the backing fields directly, so setting them here raises no property change
            // notification.
            _title = paymentReminderBundle.Title;
            _reminderType = paymentReminderBundle.ReminderType;
            switch (paymentReminderBundle.ReminderType)
            {
                case RemainderType.Payment:
                    _description = Str.PaymentReminderInfoLabelDescription.Value();
                    break;
                case RemainderType.Offer:
                    _description = Str.OfferReminderInfoLabelDescription.Value();
                    break;
                // An unlisted type leaves the description as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Called when the view is displayed.
        /// </summary>
        /// <returns>The appearing.</returns>
        /// <param name="navigationInParams">In parameters.</param>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
        }

        /// <summary>
        /// Saves the event into calendar.
        /// </summary>
        /// <returns>The event into calendar.</returns>
        internal async Task SaveEventIntoCalendar()
        {
            // Only the date part of PickDate and the hours and minutes of PickTime are used; for
            // example, a PickTime of 14:37:52 gives 14:37:00 on the picked day.
            var date = new DateTime(PickDate.Year, PickDate.Month, PickDate.Day,
                                PickTime.Hours, PickTime.Minutes, 0);

            // Payment settings are the default; only Offer overrides them below.
            CalendarFrequently paymentFrequently = CalendarFrequently.MONTHLY;
            var messageSuccess = Str.PaymentReminderEventInCalendarSaved.Value();
            var messageFailure = Str.PaymentReminderEventInCalendarNOTSaved.Value();

            switch (_reminderType)
            {
                case RemainderType.Offer:
                    paymentFrequently = CalendarFrequently.ONCE;
                    messageSuccess = Str.OfferReminderEventInCalendarSaved.Value();
                    messageFailure = Str.OfferReminderEventInCalendarNOTSaved.Value();
                    break;
                default:
                    break;
            }

            // If no ICalendarAlarmUtil is registered, the result is null. That null
            // is shown as a failure rather than treated as success.
            var calendarAlarmUtil = DependencyService.Get<ICalendarAlarmUtil>();
            bool? result = calendarAlarmUtil == null ? (bool?)null : await calendarAlarmUtil.CreateAlarm(date, Title, paymentFrequently);
            // Both a null result and false show the failure message, and only true shows success.
            if (!result.HasValue || (result.HasValue && !result.Value))
                await DisplayAlert(messageFailure);
            else
                await DisplayAlert(messageSuccess);
        }
    }
}
