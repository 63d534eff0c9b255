/*
 * Null-safe text conversion and ordinal substring helpers that return an empty string instead of
 * throwing when a marker is missing or the range is empty.
 */
using System;

namespace QuareLix
{
    public static class StringExtensions
    {
        public static string EmptyIfNull(this object value)
        {
            return value != null
                ? value.ToString()
                : String.Empty;
        }

        public static string After(this string value, string a)
        {
            // Uses the last occurrence of a, so "a/b/c".After("/") gives "c"; when a ends the
            // string, the start equals the length and the result is empty.
            var posA = value.LastIndexOf(a, StringComparison.Ordinal);
            if (posA == -1)
            {
                return String.Empty;
            }
            var adjustedPosA = posA + a.Length;
            return adjustedPosA >= value.Length
                ? String.Empty
                : value.Substring(adjustedPosA);
        }

        public static string Between(this string value, string a, string b)
        {
            // Takes the first a and the last b: for "[x][y]" with "[" and "]", the start is 1 and
            // posB is 5, so the result is Substring(1, 4) = "x][y".
            var posA = value.IndexOf(a, StringComparison.Ordinal);
            var posB = value.LastIndexOf(b, StringComparison.Ordinal);

            if (posA == -1)
            {
                return String.Empty;
            }
            if (posB == -1)
            {
                return String.Empty;
            }

            var adjustedPosA = posA + a.Length;
            // The result is empty when b starts before the end of a or right at it.
            return adjustedPosA >= posB
                ? String.Empty
                : value.Substring(adjustedPosA, posB - adjustedPosA);
        }
    }
}
