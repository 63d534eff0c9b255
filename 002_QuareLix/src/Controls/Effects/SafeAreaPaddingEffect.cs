/*
 * Routing effect resolved by platform code registered as TelvoNex.SafeAreaPaddingEffect.
 */
namespace QuareLix.Controls.Effects
{
	public class SafeAreaPaddingEffect : Xamarin.Forms.RoutingEffect
	{
		public SafeAreaPaddingEffect() : base("TelvoNex.SafeAreaPaddingEffect")
		{
		}
	}
}
