/*
 * A tile whose bindable Show flag sets whether its error image, title, account info and both
 * buttons are visible; callers attach the create-account and login actions through the two hook
 * methods.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AutoLogAccountTile : StackLayout
	{
		public static readonly BindableProperty ShowProperty =
	   BindableProperty.Create("Show", typeof(bool), typeof(AutoLogAccountTile), false, BindingMode.OneWay);
		protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
		{
			// The string must match the name registered for ShowProperty, or changes to Show go
			// unnoticed here.
			if (propertyName == "Show")
			{
				// Children copy the Show value at the moment Show changes;
				// all start hidden in XAML.
				this.ErrorImage.IsVisible = this.AutoLogAccountTileTitle.IsVisible = this.AutoLogAccountInfo.IsVisible = this.CreateAccountButton.IsVisible = this.LoginButton.IsVisible = (bool)this.GetValue(ShowProperty);
			}
			base.OnPropertyChanged(propertyName);
		}

		public AutoLogAccountTile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each call replaces any earlier command on the button.
		/// </summary>
		public void HookCreateAccountCallback(Command command)
		{
			this.CreateAccountButton.Command = command;
		}

		public void HookLoginCallback(Command command)
		{
			this.LoginButton.Command = command;
		}
	}
}
