/*
 * Formats a Color as a six-digit "#RRGGBB" string with alpha dropped. Each channel is truncated,
 * so 0.5 becomes 127, written as "7F".
 */
using Xamarin.Forms;

namespace QuareLix.Utils.Extensions
{
    public static class ColorExtensions
    {
        public static string ToHexString(this Color color)
        {
            var red = (int)(color.R * 255);
            var green = (int)(color.G * 255);
            var blue = (int)(color.B * 255);

            return $"#{red:X2}{green:X2}{blue:X2}";
        }
    }
}
