/*
 * Content page whose drawer touch source defaults to DetailOverlay; the master-detail page uses it
 * as its overlay.
 */
namespace QuareLix.View.MOTemplates
{
	using Utils.Interfaces;
	using Xamarin.Forms;

	public class MOPage : ContentPage, IPageWithDrawerTouchHandling
	{
		public DrawerTouchSource TouchSource { get; set; } = DrawerTouchSource.DetailOverlay;
	}
}
