/*
 * Cross-fades two groups of toolbar children, the avatar with the main text against the add-text
 * button with the accounts text, and raises events as the avatar fades in or out. SetOpacity sets
 * all four opacities from one value and AnimateOpacity fades them over 125 ms.
 * ToolbarPropertyChanged turns each avatar opacity change into visibility updates, and the Hook
 * methods attach caller commands to taps.
 */
using System;
using System.Windows.Input;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOMainPageToolbar : Grid
	{
		public event EventHandler<EventArgs> StartedLowerTollbar;
		void OnStartedLowerTollbar(EventArgs e)
		{
			StartedLowerTollbar?.Invoke(this, e);
		}

		public event EventHandler<EventArgs> StopedLowerTollbar;
		void OnStopedLowerTollbar(EventArgs e)
		{
			StopedLowerTollbar?.Invoke(this, e);
		}

		public static readonly BindableProperty IsIndicatorVisibleProperty = BindableProperty.Create(
			"IsIndicatorVisible",
			typeof(bool),
			typeof(MOMainPageToolbar),
			false,
			propertyChanged: OnVisibilityChanged,
			defaultBindingMode: BindingMode.OneWay
		);
		static void OnVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var toolbar = bindable as MOMainPageToolbar;
			if (toolbar != null)
			{
				// Sets the avatar's visibility directly; the next avatar opacity change overrides
				// it in ToolbarPropertyChanged.
				toolbar.ToolbarAvatar.IsVisible = (bool)newValue;
			}
		}
		public bool IsIndicatorVisible
		{
			get { return (bool)GetValue(IsIndicatorVisibleProperty); }
			set { SetValue(IsIndicatorVisibleProperty, value); }
		}

		public MOMainPageToolbar()
		{
			InitializeComponent();
			this.SetBinding(IsIndicatorVisibleProperty, $"{nameof(BindingContext)}.IsAllLoaded");

			// This subscription lets every opacity write from SetOpacity or AnimateOpacity drive
			// the visibility logic below.
			ToolbarAvatar.PropertyChanged += ToolbarPropertyChanged;
			AutomationProperties.SetHelpText(MenuButton, Str.MENU.Value());
		}

		void ToolbarPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ToolbarAvatar.Opacity))
			{
				// The started event fires on every opacity change above zero, not just once. At
				// 0.4 both the avatar and the add-text button show, at 1 the button hides, and at
				// 0 the avatar hides and the stopped event fires.
				if (ToolbarAvatar.Opacity > 0)
				{
					OnStartedLowerTollbar(EventArgs.Empty);
					ToolbarAvatar.IsVisible = true;
					ToolbarAddTextButton.IsVisible = ToolbarAvatar.Opacity < 1;
				}
				else
				{
					ToolbarAvatar.IsVisible = false;
					ToolbarAddTextButton.IsVisible = true;
					OnStopedLowerTollbar(EventArgs.Empty);
				}
			}
		}

		public void HookMenuButtonCallback(ICommand command)
		{
			ToolbarMenuButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(async () =>
				{
					// Awaiting the touch animation means the command runs only after the animation
					// finishes.
					await AnimationHelper.AnimateTouch(ToolbarMenuButton);
					command?.Execute(null);
				})
			});
		}
		public void HookAvatarCallback(ICommand command)
		{
			ToolbarAvatar.GestureRecognizers.Add(new TapGestureRecognizer { Command = command });
		}
		public void HookTextCallback(ICommand command)
		{
			ToolbarAccountsText.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(async () =>
				{
					// Assumes the first child of the accounts text is a Label; the cast throws
					// otherwise.
					await AnimationHelper.AnimateLabelColor((Label)ToolbarAccountsText.Children[0], Common.GetResources<Color>("ColorThemeSecondary"));
					command?.Execute(null);
				})
			});
		}
		public void HookAddTextButtonCallback(ICommand command)
		{
			ToolbarAddTextButton.Command = command;
		}

		internal void SetOpacity(double opacity)
		{
			// The two groups stay complementary: SetOpacity(0.3) gives the avatar and main text
			// 0.7, and the add-text button and accounts text 0.3.
			ToolbarAvatar.Opacity = 1 - opacity;
			ToolbarAddTextButton.Opacity = opacity;
			ToolbarAccountsText.Opacity = opacity;
			ToolbarMainText.Opacity = 1 - opacity;
		}
		internal void AnimateOpacity(bool showBottomContent)
		{
			ToolbarAvatar.MoFadeTo(showBottomContent ? 0 : 1, 125, Easing.SinOut);
			ToolbarAddTextButton.MoFadeTo(showBottomContent ? 1 : 0, 125, Easing.SinOut);
			ToolbarMainText.MoFadeTo(showBottomContent ? 0 : 1, 125, Easing.SinOut);
			ToolbarAccountsText.MoFadeTo(showBottomContent ? 1 : 0, 125, Easing.SinOut);
		}
	}
}
