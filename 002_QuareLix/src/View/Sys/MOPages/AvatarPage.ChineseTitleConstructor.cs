/*
 * Avatar page constructor that sets the page title, then loads the page's compiled XAML layout.
 */
using QuareLix.Abstraction;
using QuareLix.Util;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;

namespace QuareLix.View.Sys.MOPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvatarPage : BaseContentPage
	{
		public AvatarPage()
		{
			Title = "头像";
			// Any Title assigned in the XAML would replace the one set just above.
			InitializeComponent();
		}
	}
}
