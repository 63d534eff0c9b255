using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Base.Constants.Mob;
using QuareLix.Base.Core;
using QuareLix.Base.Extensions;
using QuareLix.Core.Mob.Base;
using QuareLix.Core.Mob.Base.Components;
using QuareLix.Core.Mob.Constants;
using QuareLix.Core.Mob.Mixin;
using QuareLix.Model.Constants;
using QuareLix.ViewModel.Base;
using QuareLix.ViewModel.Mob.Payments;
using QuareLix.Base.Logs;
using QuareLix.Core.Mob.Exceptions;
using QuareLix.Core.Mob.Utils;
using QuareLix.Model.Domain.Orders;
using QuareLix.ViewModel.Mob.Account;

namespace QuareLix.View.Mob.Payments
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RechargePaymentPage : BaseContentPage
	{
		/// <summary>
		/// Passes null and false to the shared base page, so this screen has no view model and no
		/// navigation bar option.
		/// </summary>
		public RechargePaymentPage() : base(null, false)
		{
			// Builds the compiled XAML content; without this call the page stays empty.
			InitializeComponent();
		}
	}
}
