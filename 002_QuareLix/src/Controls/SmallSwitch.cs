/*
 * Draws a toggle as a circle that slides across a coloured track, with a tick image shown when on.
 * A tap does not change the state itself: it raises SmallSwitchStateEvent with the opposite of On,
 * and the owner then sets On. The change handler for On either places the visuals directly or
 * animates them through SlideLeft or SlideRight. RefreshSwitch then sets the position, colour,
 * tick visibility and theme icon from On. It runs at construction, after each change of On and
 * when the app theme changes.
 */
using System;
using System.Threading.Tasks;
using QuareLix.Enums;
using QuareLix.Themes;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SmallSwitch : ContentView
	{
		public delegate void SmallSwitchEventHandler(bool value);

		public SmallSwitch()
		{
			InitializeComponent();
			
			// The two tick images are static, so they are shared by every instance and resolved by
			// the first switch that is built.
			if(_imgDark == null || _imgLight == null)
			{
				_imgDark = ImageUtils.ResolveImageSource("icon_tick_switch_dark", false, true);
				_imgLight = ImageUtils.ResolveImageSource("icon_tick_switch_light", false, true);
			}
			
			Circle.Color = BaseColors.ColorWhite;
		
			// The static App event holds this instance only weakly, so a switch can be collected
			// with its page.
			App.OnCurrentThemeChangedWeakly(this, smallSwitch => smallSwitch.RefreshSwitch());

			RefreshSwitch();
		}

		public event SmallSwitchEventHandler SmallSwitchStateEvent;

		public bool On
		{
			get { return (bool) GetValue(OnProperty); }
			set { SetValue(OnProperty, value); }
		}

		public static readonly BindableProperty OnProperty = BindableProperty.Create(nameof(On), typeof(bool),
			typeof(SmallSwitch), false, defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnPropertyChanged);

		private static async void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var smallSwitch = (SmallSwitch) bindable;

			if(oldValue != newValue)
			{
				if((bool) newValue)
				{
					// Until the first change or tap sets _isLoaded, the new state is applied
					// without sliding, so an initial bound value appears in place.
					if(!smallSwitch._isLoaded)
					{
						smallSwitch.Circle.HorizontalOptions = LayoutOptions.End;
						smallSwitch.Switch.Color = Common.GetResources<Color>("ColorThemeOrange");
						await smallSwitch.Tick.FadeTo(100);
					}
					else
					{
						await smallSwitch.SlideRight();
					}
				}
				else
				{
					if(!smallSwitch._isLoaded)
					{
						smallSwitch.Circle.HorizontalOptions = LayoutOptions.Start;
						smallSwitch.Switch.Color = Common.GetResources<Color>("ColorThemeSwitch");
						await smallSwitch.Tick.FadeTo(0);
					}
					else
					{
						await smallSwitch.SlideLeft();
					}
				}
			}

			// From here on, later changes animate. RefreshSwitch then settles the final layout and
			// icon.
			smallSwitch._isLoaded = true;
			
			smallSwitch.RefreshSwitch();
		}

		private bool _isLoaded;
		private bool _animationIsOnGoing;
		
		private static ImageSource _imgDark;
		private static ImageSource _imgLight;
		
		private void Switch_Clicked(object sender, EventArgs e)
		{
			_isLoaded = true;

			// Taps are ignored while the control is disabled or a slide is running. Listeners
			// receive the requested value and must set On themselves.
			if(IsEnabled && !_animationIsOnGoing)
			{
				SmallSwitchStateEvent?.Invoke(!On);
			}
		}

		public async Task SlideLeft()
		{
			// Only one slide runs at a time. A second call while one is running snaps to the
			// current On state instead.
			if(!_animationIsOnGoing)
			{
				_animationIsOnGoing = true;

				await Task.WhenAll(
					Circle.MoLayoutTo(new Rectangle(5, 2.5, Circle.Width, Circle.Height), 200, Easing.Linear),
					Switch.ColorTo(Common.GetResources<Color>("ColorThemeOrange"), Common.GetResources<Color>("ColorThemeSwitch"), c => Switch.Color = c, 200),
					Tick.FadeTo(0, 200));

				_animationIsOnGoing = false;
			}
			else
			{
				RefreshSwitch();
			}
		}

		public async Task SlideRight()
		{
			if(!_animationIsOnGoing)
			{
				_animationIsOnGoing = true;

				await Task.WhenAll(
					Circle.MoLayoutTo(new Rectangle(21, 2.5, Circle.Width, Circle.Height),200, Easing.Linear),
					Switch.ColorTo(Common.GetResources<Color>("ColorThemeSwitch"), Common.GetResources<Color>("ColorThemeOrange"), c => Switch.Color = c, 200),
					Tick.FadeTo(100, 200));

				_animationIsOnGoing = false;
			}
			else
			{
				RefreshSwitch();
			}
		}

		void RefreshSwitch()
		{
			// This stops any circle animation before the direct layout, so the two do not fight
			// over its position.
			Circle.CancelAnimations();


			if(!On)
			{
				Circle.Layout(new Rectangle(5, 2.5, Circle.Width, Circle.Height));
				Circle.HorizontalOptions = LayoutOptions.Start;
				Switch.Color = Common.GetResources<Color>("ColorThemeSwitch");
				Tick.IsVisible = false;
			}
			else
			{
				Circle.Layout(new Rectangle(21, 2.5, Circle.Width, Circle.Height));
				Circle.HorizontalOptions = LayoutOptions.End;
				Switch.Color = Common.GetResources<Color>("ColorThemeOrange");
				Tick.IsVisible = true;
			}

			// The tick icon follows the current theme, which is why theme changes call this
			// method.
			if(App.CurrentTheme == AppTheme.Dark)
			{
				Tick.Source = _imgDark;
			}
			else
			{
				Tick.Source = _imgLight;
			}
		}
	}
}
