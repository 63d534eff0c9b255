/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.Payments
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RechargePaymentPage : BaseContentPage
	{
		public RechargePaymentPage() : base(null, false)
		{
			// Builds the XAML-declared controls, which must exist before code uses them.
			InitializeComponent();
		}
	}
}
