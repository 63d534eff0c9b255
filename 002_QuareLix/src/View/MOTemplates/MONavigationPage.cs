/*
 * Navigation page that carries a drawer touch source; constructing it with a root page hides its
 * navigation bar.
 */
namespace QuareLix.View.MOTemplates
{
	using Utils.Interfaces;
	using Xamarin.Forms;

	public class MONavigationPage : NavigationPage, IPageWithDrawerTouchHandling
	{
		public DrawerTouchSource TouchSource { get; set; }

		public MONavigationPage()
		{
		}

		public MONavigationPage(Page root) : base(root)
		{
			Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
		}
	}
}
