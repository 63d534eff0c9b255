/*
 * Formats byte counts and durations as short readable strings and copies a stream into a byte
 * array.
 */
using System;
using System.IO;

namespace QuareLix.Utils
{
	public static class ValueConverter
	{
		private const long ONE_KB = 1024;
		private const long ONE_MB = 1024 * 1024;
		private const long ONE_GB = 1024 * 1024 * 1024;
		/// <summary>
		/// The L suffixes keep the product in long, because 1024 to the fourth power does not fit
		/// in int.
		/// </summary>
		private const long ONE_TB = 1024 * 1024 * 1024L * 1024L;

		/// <summary>
		/// Units are powers of 1024, and each value is rounded before the comparisons. For example,
		/// 1126 bytes gives 1.0996, rounded to 1.1, so "1.1 kB". 1048576 bytes gives valueMB 1.0,
		/// which is not above 1, so it falls through to "1024 kB".
		/// </summary>
		public static string HumanReadableByteCount(long value, int decimalPlaces = 1)
		{
			var valueTB = Math.Round(value / (double)ONE_TB, decimalPlaces);
			var valueGB = Math.Round(value / (double)ONE_GB, decimalPlaces);
			var valueMB = Math.Round(value / (double)ONE_MB, decimalPlaces);
			var valueKB = Math.Round(value / (double)ONE_KB, decimalPlaces);

			if (valueTB > 1)
			{ return $"{valueTB} TB"; }

			if (valueGB > 1)
			{ return $"{valueGB} GB"; }

			if (valueMB > 1)
			{ return $"{valueMB} MB"; }

			if (valueKB >= 1)
			{ return $"{valueKB} kB"; }
			
			// Reached only when the rounded kB value is below 1: 500 gives "500 B", but 1023
			// rounds to 1.0 kB and returns "1 kB".
			return $"{Math.Round((double)value, decimalPlaces)} B";
		}

		/// <summary>
		/// Uses the largest nonzero unit: 3725 seconds gives "1h 2min 5s" and 125 gives "2min 5s".
		/// Fractions are dropped, so 59.9 gives "59s".
		/// </summary>
		public static string HumanReadableSecondsCount(double seconds)
		{
			try
			{
				var timeSpan = TimeSpan.FromSeconds(seconds);

				if ((int) timeSpan.TotalHours > 0)
				{
					var valueHours = Math.Max(0, (int) timeSpan.TotalHours);
					var valueMinutes = Math.Max(0, timeSpan.Minutes);
					var valueSeconds = Math.Max(0, timeSpan.Seconds);
					
					return $"{valueHours}h {valueMinutes}min {valueSeconds}s";
				}
			
				if ((int) timeSpan.TotalMinutes > 0)
				{
					var valueMinutes = Math.Max(0, (int) timeSpan.TotalMinutes);
					var valueSeconds = Math.Max(0, timeSpan.Seconds);
					
					return $"{valueMinutes}min {valueSeconds}s";
				}
			
				var valueSecondsOnly = Math.Max(0, timeSpan.Seconds);
				
				return $"{valueSecondsOnly}s";
			}
			catch
			{
				// TimeSpan.FromSeconds throws for NaN or for values outside the TimeSpan range,
				// and such input returns an empty string.
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Copies from the stream's current position to its end; input is not disposed here.
		/// </summary>
		public static byte[] ReadFully(Stream input)
		{
			using (var ms = new MemoryStream())
			{
				input.CopyTo(ms);
				return ms.ToArray();
			}
		}
	}
}
