/*
 * Chooses the app's light or dark theme. When automatic styling is off, the night-style setting
 * decides directly. When it is on, today's date is looked up in a table of day ranges, and the
 * current time is compared with that range's light window.
 */
using QuareLix.Enums;
using QuareLix.Utils;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuareLix
{
    public static class StylesChanger
    {
        /// <summary>
        /// The four arrays are parallel, with 31 entries each: entry i of the time arrays gives the
        /// light window for the day range at entry i of the date arrays.
        /// </summary>
        private static readonly string[] StartTimeArray =
        {
            "07:48","07:42","07:31","07:15","06:57","06:37",
            "06:20","05:57","05:34","06:09","05:47","05:26",
            "05:06","04:50","04:30","04:23","04:41","04:54",
            "05:10","05:26","05:42","06:00","06:16","06:32",
            "06:49","07:06","07:24","06:44","07:01","07:18",
            "07:35"
        };

        private static readonly string[] EndTimeArray =
        {
            "15:47","16:00","16:17","16:37","16:56","17:14",
            "17:29","17:46","18:04","19:22","19:39","19:56",
            "20:12","20:28","20:42","21:02","20:55","20:43",
            "20:25","20:06","19:45","19:21","18:58","18:34",
            "18:12","17:50","17:29","16:09","15:53","15:42",
            "15:33"
        };

        private static readonly string[] StartDateArray =
        {
            "01.01","10.01","20.01","01.02","10.02","20.02",
            "01.03","10.03","20.03","01.04","10.04","20.04",
            "01.05","10.05","20.05","10.06","10.07","20.07",
            "01.08","10.08","20.08","01.09","10.09","20.09",
            "01.10","10.10","20.10","01.11","10.11","20.11",
            "01.12"
        };

        private static readonly string[] EndDateArray =
        {
            "09.01","19.01","31.01","09.02","19.02","28.02",
            "09.03","19.03","31.03","09.04","19.04","30.04",
            "09.05","19.05","09.06","09.07","19.07","31.07",
            "09.08","19.08","31.08","09.09","19.09","30.09",
            "09.10","19.10","31.10","09.11","19.11","30.11",
            "31.12"
        };

        public static AppTheme GetCurrentTheme()
        {
            if (MOSetting.Autostyle == false)
            {
                if (MOSetting.Nightstyle == false)
                {
                    return AppTheme.Light;
                }
                else
                {
                    return AppTheme.Dark;
                }
            }
            else
            {
                var currentDate = DateTime.Today;
                // Ranges are scanned in order and the first one containing today wins. Both bounds
                // are whole dates and Today has no time part, so end days are inclusive. For
                // example, on 15 January entry 1 (10.01 to 19.01) matches, and the light window is
                // 07:42 to 16:00.
                for (int i = 0; i < StartTimeArray.Length; ++i)
                {
                    var startDate = DateTime.ParseExact(StartDateArray[i], "dd.MM", CultureInfo.InvariantCulture);
                    var endDate = DateTime.ParseExact(EndDateArray[i], "dd.MM", CultureInfo.InvariantCulture);
                    if (currentDate >= startDate && currentDate <= endDate)
                    {
                        var startTime = DateTime.ParseExact(StartTimeArray[i], "HH:mm", CultureInfo.InvariantCulture).TimeOfDay;
                        var endTime = DateTime.ParseExact(EndTimeArray[i], "HH:mm", CultureInfo.InvariantCulture).TimeOfDay;
                        return DetermineTheme(startTime, endTime);
                    }
                }
                // A date that no range matches gets the dark theme.
                return AppTheme.Dark;
            }
        }

        private static AppTheme DetermineTheme(TimeSpan whiteStyleTimeStart, TimeSpan whiteStyleTimeEnd)
        {
            // Both bounds are inclusive and the window cannot wrap past midnight: a time is light
            // only if it lies between start and end on the same day.
            var currentTimeOfDay = DateTime.Now.TimeOfDay;

            if (currentTimeOfDay >= whiteStyleTimeStart && currentTimeOfDay <= whiteStyleTimeEnd)
            {
                return AppTheme.Light;
            }
            else
            {
                return AppTheme.Dark;
            }
        }
    }
}
