/*
 * Light-theme counterpart of ThemedDark. It fills the same keys with lighter backgrounds and
 * darker foregrounds, and CurrentTheme records AppTheme.Light. Swapping in this dictionary
 * re-themes any view that looks up these keys. ResourceDictionary.Add throws on a duplicate key,
 * so each key is added exactly once.
 */
using QuareLix.Enums;
using Xamarin.Forms;

namespace QuareLix.Themes
{
    public class ThemedLight : ResourceDictionary
    {
        public ThemedLight()
        {
            Add("CurrentTheme", AppTheme.Light);
            // The foreground is black on the ColorStardust background set below.
            Add("ColorThemePrimary", BaseColors.ColorBlack);
            Add("ColorThemeSecondary", BaseColors.ColorSilver);
            Add("ColorThemeOnAccent", BaseColors.ColorStardust);
            Add("ColorThemeTertiary", BaseColors.ColorSilver);
            Add("ColorThemeQuaternary", BaseColors.ColorDove);
            Add("ColorThemeOrange", BaseColors.ColorOrangeDark);
            // Both orange keys map to ColorOrangeDark here, while the dark theme uses a lighter
            // orange for ColorThemeOrange.
            Add("ColorThemeDarkOrange", BaseColors.ColorOrangeDark);
            Add("ColorThemeDisabled", BaseColors.ColorChrome);
            Add("ColorThemeBackground", BaseColors.ColorStardust);
            Add("ColorThemeLine", BaseColors.ColorChrome);
            Add("ColorThemeBox", BaseColors.ColorWhite);
            Add("ColorThemeInvert", BaseColors.ColorWhite);
            Add("ColorThemeInputPrimary", BaseColors.ColorWhite);
            Add("ColorThemeInputSecondary", BaseColors.ColorStardust);
            Add("ColorThemeSwitch", BaseColors.ColorChrome);
            Add("ColorThemeControl", BaseColors.ColorChrome);
            Add("ColorThemeKeyBackground", BaseColors.ColorPearl);
            Add("ColorThemeKey", BaseColors.ColorWhite);
            Add("ColorThemeKeyPressed", BaseColors.ColorAsh);

            Add("ColorThemePositive", BaseColors.ColorPositive);
            Add("ColorThemeInfo", BaseColors.ColorInfo);
            Add("ColorThemeDanger", BaseColors.ColorDanger);
            Add("ColorThemeWarning", BaseColors.ColorWarning);

            Add("ColorFab", BaseColors.ColorFAB);

            Add("ColorOCR", BaseColors.ColorWhite);
            // The alpha byte comes first, as in the dark theme, but over a lighter grey.
            Add("ColorSnackbar", Color.FromHex("#F2999999"));
            // The literal matches BaseColors.ColorStardust, the same color as the background.
            Add("ColorStatusBar", Color.FromHex("#F5F5F5"));

            Add("ColorThemeWhite", BaseColors.ColorWhite);
            Add("ColorBackgrounlMain", BaseColors.ColorStardust);
            Add("ColorTextLight", BaseColors.ColorSilver);

            Add("ColorThemeTransparentBackground", Color.Transparent);
            Add("ColorThemeOverlay", BaseColors.ColorBlack);
            // Lighter overlay than the dark theme's 0.3.
            Add("ColorThemeOverlayOpacity", 0.2);

            Add("ColorButtonListPopUp", BaseColors.ColorWhite);
        }
    }
}
