/*
 * Lets the user pick a light or dark style, or hand the choice to automatic mode, and reports each
 * change through two bindable commands. The constructor seeds the controls from stored settings
 * and App.CurrentTheme with events locked, and each handler takes the same lock so that changes it
 * causes itself are not reported again.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Enums;
using QuareLix.Utils;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StyleChooserView
	{
		private bool _lockEvents;
		private bool _initialized;

		public static readonly BindableProperty StyleChangedCommandProperty = BindableProperty.Create(nameof(StyleChangedCommand), typeof(ICommand), typeof(StyleChooserView));

		public ICommand StyleChangedCommand
		{
			get { return (ICommand)GetValue(StyleChangedCommandProperty); }
			set { SetValue(StyleChangedCommandProperty, value); }
		}

		public static readonly BindableProperty AutoChangedCommandProperty = BindableProperty.Create(nameof(AutoChangedCommand), typeof(ICommand), typeof(StyleChooserView));

		public ICommand AutoChangedCommand
		{
			get { return (ICommand)GetValue(AutoChangedCommandProperty); }
			set { SetValue(AutoChangedCommandProperty, value); }
		}

		public StyleChooserView()
		{
			InitializeComponent();

			// Held during setup so any handler raised while the controls are seeded returns at
			// once.
			_lockEvents = true;

			InitialState();

			_lockEvents = false;
		}

		private void InitialState()
		{
			var autoMode = (bool)MOSetting.Autostyle;
			var autoNightMode = MOSetting.Nightstyle;

			AutoModeSwitch.Toggled = autoMode;


			SwitchStyle.SetOption(ThemeToSwitchOption(App.CurrentTheme));

			UpdateControlsAvailability(autoMode);

			_initialized = true;
		}

		private void UpdateControlsAvailability(bool autoMode)
		{
			// The manual style picker is hidden while automatic mode is on.
			StackLayoutStyles.IsVisible = !autoMode;
		}

		private void OnAutoSwitched(bool val)
		{
			if (_lockEvents || !_initialized) return;
			_lockEvents = true;

			UpdateControlsAvailability(val);

			AutoChangedCommand?.Execute(val);

			// Leaving automatic mode re-syncs the picker with the current theme, read after the
			// command has run.
			if (!val)
			{
				SwitchStyle.SetOption(ThemeToSwitchOption(App.CurrentTheme));
			}

			_lockEvents = false;
		}

		private void OnSwitchStateChanged(Option selectedvalue)
		{
			if (_lockEvents) return;
			_lockEvents = true;

			var newValue = SwitchOptionToThemee(selectedvalue);

			StyleChangedCommand?.Execute(newValue);

			_lockEvents = false;
		}

		private static Option ThemeToSwitchOption(AppTheme? theme)
		{
			// Null and every theme other than Light select the right option.
			return theme == AppTheme.Light ? Option.Left : Option.Right;
		}

		private static AppTheme SwitchOptionToThemee(Option option)
		{
			switch (option)
			{
				case Option.Left:
					return AppTheme.Light;
				case Option.Right:
					return AppTheme.Dark;
			}
			// Any other option value falls back to Dark.
			return AppTheme.Dark;
		}
	}
}
