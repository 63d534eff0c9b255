/*
 * Fixed palette that both theme dictionaries draw from. Each property calls Color.FromHex on every
 * read and returns a new Color value, so nothing is cached. The groups are status colors, a grey
 * ramp, white, black and near-white, two oranges, and one FAB color.
 */
using Xamarin.Forms;

namespace QuareLix.Themes
{
    public static class BaseColors
    {
        public static Color ColorPositive => Color.FromHex("#32C832");
        public static Color ColorInfo => Color.FromHex("#527EDB");
        public static Color ColorDanger => Color.FromHex("#CD3C14");
        public static Color ColorWarning => Color.FromHex("#FFCC00");

        /// <summary>
        /// The greys run from lightest (#EEEEEE) to darkest (#232323).
        /// </summary>
        public static Color ColorPearl => Color.FromHex("#EEEEEE");
        public static Color ColorAsh => Color.FromHex("#DDDDDD");
        public static Color ColorChrome => Color.FromHex("#CCCCCC");
        public static Color ColorDove => Color.FromHex("#999999");
        public static Color ColorSilver => Color.FromHex("#666666");
        public static Color ColorSteel => Color.FromHex("#444444");
        public static Color ColorStone => Color.FromHex("#333333");
        public static Color ColorRaven => Color.FromHex("#232323");

        public static Color ColorWhite => Color.FromHex("#FFFFFF");
        public static Color ColorBlack => Color.FromHex("#000000");
        public static Color ColorStardust => Color.FromHex("#F5F5F5");

        public static Color ColorOrangeDark => Color.FromHex("#F16E00");
        public static Color ColorOrangeLight => Color.FromHex("#FF7900");

        public static Color ColorFAB => Color.FromHex("#4BB4E6");
    }
}
