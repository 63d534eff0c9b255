using QuareLix.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOAccountsView : ContentView
	{
		
	}
}
