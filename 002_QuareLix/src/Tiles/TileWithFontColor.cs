/*
 * TileWithColor with a FontColor and a Check flag added, all set in one constructor together with
 * the label, value and color.
 */
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class TileWithFontColor : TileWithColor
    {
        public Color FontColor { get; set; }
        public bool Check { get; set; }

        public TileWithFontColor(string label, string value, Color color, Color fontColor, bool check) : base()
        {
            Label = label;
            Value = value;
            Color = color;
            FontColor = fontColor;
            Check = check;
        }
    }
}
