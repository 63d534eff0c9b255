/*
 * Decides when to show a survey, keeping the next due date as ticks in MOSetting.SurveyDate. On
 * first use, shown by a negative stored value, it schedules a random date 1 to 90 days ahead and
 * returns false. Later calls return true once that date has passed, and each true result also
 * schedules the next date 3 to 6 months ahead.
 */
using System;
using QuareLix.Utils;

namespace QuareLix.DataModel.Survey
{
    public static class SurveyTask
    {
        private const string TASK_NAME = "SurveyTask";

        public static bool ItIsTimeToShow()
        {
            var currentTimeTicks = DateTime.Now.Ticks;
            long surveyTimeTicks = MOSetting.SurveyDate;

            // A negative value means no date is stored yet; a stored zero counts as a past date.
            if (surveyTimeTicks < 0)
            {
                CalculateRandomDateFrom1To90DaysFromNow();
                return false;
            }

            var surveyDate = new DateTime(surveyTimeTicks);

            Log.d(TASK_NAME, $"Old date For Survey is {surveyDate.ToString("G")}");

            if (currentTimeTicks <= surveyTimeTicks)
            {
                return false;
            }

            CalculateRandomDateFrom3To6MonthFromNow();
            return true;
        }


        private static void CalculateRandomDateFrom3To6MonthFromNow()
        {
            var now = DateTime.Now;
            var minSpan = now.AddMonths(3);
            var maxSpan = now.AddMonths(6);

            var range = maxSpan - minSpan;
            // Example: with a random value of 0.5, the date lands halfway between now plus 3
            // months and now plus 6 months. The span comes from real calendar dates, so month
            // lengths count.
            var random = new Random().NextDouble();
            var randomTimeSpan = new TimeSpan((long)(random * range.Ticks));

            var newRandomSurveyDate = minSpan + randomTimeSpan;

            Log.d(TASK_NAME, $"Next date For Survey is {newRandomSurveyDate.ToString("G")}");

            var asTicks = newRandomSurveyDate.Ticks;
            MOSetting.SurveyDate.Save(asTicks);
        }

        private static void CalculateRandomDateFrom1To90DaysFromNow()
        {
            var now = DateTime.Now;
            // The window starts one day from now, so the first survey is never due sooner than a
            // day later.
            var minSpan = now.AddDays(1);
            var maxSpan = now.AddDays(90);

            var range = maxSpan - minSpan;
            var random = new Random().NextDouble();
            var randomTimeSpan = new TimeSpan((long)(random * range.Ticks));

            var newRandomSurveyDate = minSpan + randomTimeSpan;

            Log.d(TASK_NAME, $"First date For Survey is {newRandomSurveyDate.ToString("G")}");

            var asTicks = newRandomSurveyDate.Ticks;
            MOSetting.SurveyDate.Save(asTicks);
        }
    }
}
