using QuareLix.Model.Db;
using QuareLix.View.Cells;
using QuareLix.View.Base;
using QuareLix.View.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOAccountsView : ContentView
	{
	}
}
