// From MOAccountsView.2.xaml.cs (first commit; now MOAccountsView.Layout.cs), unchanged; left out of the
// build: a second constructor (MOAccountsView.xaml.cs holds the built one) that sets view ids from
// OurParsItems and ViewsId, which no file here holds.
namespace QuareLix.View.Sys
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOAccountsView : ContentView
	{
		public MOAccountsView()
		{
			InitializeComponent ();

            // Must run after InitializeComponent, which assigns both button fields. The buttons
            // get their view ids only when getDisableGestureViews returns true; otherwise StyleId
            // is null.
            vFirstErrorButton.StyleId = OurParsItems.getDisableGestureViews() == true ? ViewsId.vFirstErrorButton : null;
            vSecondErrorButton.StyleId = OurParsItems.getDisableGestureViews() == true ? ViewsId.vSecondErrorButton : null;
		}
	}
}
