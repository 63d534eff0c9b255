/*
 * Sets the cover of an MOButton when the trigger fires. It hides the cover when no property is
 * set. When a color key is given, it tints the cover with that resource color scaled by Alpha.
 * Otherwise it fades the cover's alpha from Alpha to 0 over FadeTime milliseconds.
 */
using Xamarin.Forms;
using QuareLix.Controls;

namespace QuareLix.Utils.TriggerActions
{
	public class MOButtonTriggerAction : TriggerAction<MOButton>
	{
		public string PressedBackgroundColorKey { get; set; }
		public double Alpha { get; set; }
		public uint FadeTime { get; set; }

		protected override void Invoke(MOButton sender)
		{
			if (string.IsNullOrEmpty(PressedBackgroundColorKey) && Alpha == 0 && FadeTime == 0)
			{
				sender.IsCoverVisible = false;
				return;
			}

			if (!string.IsNullOrEmpty(PressedBackgroundColorKey))
			{
				var pressedColor = Common.GetResources<Color>(PressedBackgroundColorKey);
				// MultiplyAlpha scales the color's alpha by Alpha, so Alpha 0.5 on an opaque color
				// gives alpha 0.5.
				sender.CoverColor = pressedColor.MultiplyAlpha(Alpha);
				return;
			}

			if (FadeTime > 0)
			{
				// Runs a step every 16 ms and hides the cover when the animation finishes.
				sender.Animate("Fade", new Animation(d => { sender.CoverColor = new Color(sender.CoverColor.R, sender.CoverColor.G, sender.CoverColor.B, d); }, Alpha, 0, Easing.Linear, () => {sender.IsCoverVisible = false;}), 16, FadeTime);
			}
		}
	}
}
