/*
 * Builds a mobile view model, makes it the page's binding context, and sets the page title from
 * Str.PageAddressModificationTitle.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Controls.Behaviors;

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MoreChangeAddressPage : BaseContentPage
	{
		public MoreChangeAddressPage () : base(null, false)
		{
			InitializeComponent ();

            _viewModel = new ViewModel.Mob.MoreChangeAddressPageMobileViewModel();
            // Bindings declared in XAML resolve against this object.
            this.BindingContext = _viewModel;

            Title = Str.PageAddressModificationTitle.Value();
        }
	}
}
