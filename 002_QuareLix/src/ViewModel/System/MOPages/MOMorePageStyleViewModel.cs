/*
 * Handles the style settings page. One command saves whether the theme follows an automatic mode,
 * and the other saves a day or night choice. Each command applies a theme immediately through
 * App.ChangeTheme.
 */
using System.Windows.Input;
using QuareLix.Enums;
using QuareLix.Services;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    class MOMorePageStyleViewModel : BaseViewModel
    {
        #region variables
        /// <summary>
        /// Command for the auto mode change
        /// </summary>
        public ICommand AutoModeChangedCommand { get; }
        /// <summary>
        /// Command for the style change
        /// </summary>
        public ICommand StyleChangedCommand { get; }
        #endregion

        #region constructors
       
        public MOMorePageStyleViewModel()
        {
            AutoModeChangedCommand = new Command(v=> OnAutoModeChanged(v as bool?));
            StyleChangedCommand = new Command(v=> OnStyleChanged(v as AppTheme?));
        }
        #endregion

        #region Methods

        private void OnStyleChanged(AppTheme? theme)
        {
            // Analytics are tracked only when the command parameter converts to a theme value.
            if (theme != null) _analyticsService.TrackAction("Click", "Ustawienia", theme == AppTheme.Light ? "ustawienia kolor dzień" : "ustawienia kolor noc");
            // Any value other than Light, including null, saves the night style as true.
            MOSetting.Nightstyle.Save(theme != AppTheme.Light);
            App.ChangeTheme((AppTheme)(theme ?? 0));
        }
        private void OnAutoModeChanged(bool? autoMode)
        {
            if (autoMode != null)
            {
                _analyticsService.TrackAction("Click", "Ustawienia", "ustawienia kolor auto");
            }

            // A null or non-bool parameter saves automatic mode as off. The theme to apply is then
            // taken from StylesChanger, not from the argument.
            MOSetting.Autostyle.Save(autoMode ?? false);
            App.ChangeTheme(StylesChanger.GetCurrentTheme());
        }
        #endregion
    }
}
