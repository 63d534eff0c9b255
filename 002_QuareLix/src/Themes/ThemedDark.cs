/*
 * Dark-theme ResourceDictionary that maps the shared key names to BaseColors entries, so views can
 * look colors up by key. ThemedLight fills the same set of keys, which means either dictionary can
 * be put in place of the other. Most entries are colors, but CurrentTheme holds an AppTheme value
 * and ColorThemeOverlayOpacity holds a double. ResourceDictionary.Add throws on a repeated key, so
 * each key may appear only once.
 */
using QuareLix.Enums;
using Xamarin.Forms;

namespace QuareLix.Themes
{
    public class ThemedDark : ResourceDictionary
    {
        public ThemedDark()
        {
            // Records which theme is active next to its colors.
            Add("CurrentTheme", AppTheme.Dark);
            // Primary is white here and black in the light theme, so it contrasts with the dark
            // background.
            Add("ColorThemePrimary", BaseColors.ColorWhite);
            Add("ColorThemeSecondary", BaseColors.ColorChrome);
            Add("ColorThemeOnAccent", BaseColors.ColorStardust);
            Add("ColorThemeTertiary", BaseColors.ColorDove);
            Add("ColorThemeQuaternary", BaseColors.ColorSilver);
            Add("ColorThemeOrange", BaseColors.ColorOrangeLight);
            Add("ColorThemeDarkOrange", BaseColors.ColorOrangeDark);
            Add("ColorThemeDisabled", BaseColors.ColorSilver);
            Add("ColorThemeBackground", BaseColors.ColorRaven);
            Add("ColorThemeLine", BaseColors.ColorSilver);
            Add("ColorThemeBox", BaseColors.ColorStone);
            Add("ColorThemeInvert", BaseColors.ColorBlack);
            Add("ColorThemeInputPrimary", BaseColors.ColorStone);
            Add("ColorThemeInputSecondary", BaseColors.ColorSteel);
            Add("ColorThemeSwitch", BaseColors.ColorSilver);
            Add("ColorThemeControl", BaseColors.ColorDove);
            Add("ColorThemeKeyBackground", BaseColors.ColorStone);
            Add("ColorThemeKey", BaseColors.ColorSteel);
            Add("ColorThemeKeyPressed", BaseColors.ColorSilver);

            // The four status colors are identical in both themes.
            Add("ColorThemePositive", BaseColors.ColorPositive);
            Add("ColorThemeInfo", BaseColors.ColorInfo);
            Add("ColorThemeDanger", BaseColors.ColorDanger);
            Add("ColorThemeWarning", BaseColors.ColorWarning);

            Add("ColorFab", BaseColors.ColorFAB);

            Add("ColorOCR", BaseColors.ColorWhite);
            // This eight-digit value puts the alpha byte first, which makes the snackbar slightly
            // translucent.
            Add("ColorSnackbar", Color.FromHex("#F2666666"));
            // The literal matches BaseColors.ColorRaven, the same color used for the background.
            Add("ColorStatusBar", Color.FromHex("#232323"));

            Add("ColorThemeWhite", BaseColors.ColorWhite);
            Add("ColorBackgrounlMain", BaseColors.ColorRaven);
            Add("ColorTextLight", BaseColors.ColorChrome);

            Add("ColorThemeTransparentBackground", Color.Transparent);
            Add("ColorThemeOverlay", BaseColors.ColorBlack);
            // A double, not a color; the light theme uses 0.2.
            Add("ColorThemeOverlayOpacity", 0.3);
            Add("ColorButtonListPopUp", BaseColors.ColorSteel);
        }
    }
}
