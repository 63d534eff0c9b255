/*
 * Provides an attached bool property, HasUnderline, for labels. Setting it to true adds a routed
 * underline effect to a Label, and setting it to false removes that effect. Targets that are not
 * Labels are ignored.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuareLix.Controls.Effects
{
	[Preserve(AllMembers = true)]
	public static class UnderlineEffect
	{
		public static readonly BindableProperty HasUnderlineProperty = BindableProperty.CreateAttached(
			"HasUnderline", typeof(bool), typeof(UnderlineEffect), false, propertyChanged: OnHasUnderlineChanged);

		public static bool GetHasUnderline(BindableObject view)
		{
			return (bool)view.GetValue(HasUnderlineProperty);
		}

		public static void SetHasUnderline(BindableObject view, bool value)
		{
			view.SetValue(HasUnderlineProperty, value);
		}

		static void OnHasUnderlineChanged(BindableObject bindable, object oldValue, object newValue)
		{
			Label label = bindable as Label;

			if (label == null)
			{
				return;
			}

			if ((bool)newValue)
			{
				label.Effects.Add(new LabelUnderlineEffect());
			}
			else
			{
				// Only the first matching effect is removed, so any extra copies added elsewhere
				// would remain.
				Effect effect = label.Effects
					.FirstOrDefault(e => e is LabelUnderlineEffect);

				if (effect != null)
				{
					label.Effects.Remove(effect);
				}
			}
		}

		/// <summary>
		/// The platform resolves this effect by the id "TelvoNex.LabelUnderlineEffect"; it is
		/// nested and private, so it is reached only through HasUnderline.
		/// </summary>
		class LabelUnderlineEffect : RoutingEffect
		{
			public LabelUnderlineEffect() : base("TelvoNex.LabelUnderlineEffect")
			{
			}
		}

	}
}
