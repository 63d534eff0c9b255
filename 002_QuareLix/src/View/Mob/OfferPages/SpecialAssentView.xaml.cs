/*
 * Builds a view from compiled XAML and binds it to the caller's view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpecialAssentView : BaseContentView
    {
        public SpecialAssentView(BaseViewModel baseViewModel) : base(baseViewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the XAML-created bindings resolve against this
            // model.
            BindingContext = baseViewModel;
		}
	}
}
