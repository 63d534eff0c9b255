/*
 * Shows an error tile: setting Data copies its title, content and logout flag into the XAML
 * elements, while callers attach refresh and logout commands separately.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Tiles;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TileError : StackLayout
	{
		#region Bindable Properties

		public static readonly BindableProperty DataProperty = BindableProperty.Create(nameof(Data), typeof(TileErrorData), typeof(TileError), new TileErrorData(), BindingMode.OneWay, null, OnDataChanged);

        public TileErrorData Data
        {
            get { return (TileErrorData)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

		#endregion Bindable Properties

		#region Handlers

		static void OnDataChanged(BindableObject bindable, object oldValue, object newValue)
        {
			// Object references are compared, so a new instance with equal contents still
			// refreshes the view.
			if (oldValue == newValue)
				return;
            var view = bindable as TileError;
			var data = newValue as TileErrorData;
            // Null leaves the previous text and visibility in place.
            if (data != null)
            {
                view.Title.Text = data.Title;
                view.Description.Text = data.Content;
                // The image and refresh button show for any non-null data; only the logout button
                // depends on a flag.
                view.ErrorImage.IsVisible = true;
                view.RefreshButton.IsVisible = true;
                view.LogoutButton.IsVisible = data.IsLogoutButtonShow;
            }
        }
        #endregion Handlers


        #region Constructors


        public TileError()
		{
			// Creates the named elements that the handler and the command methods use.
			InitializeComponent();
		}
        #endregion Constructors

        #region Logic


        public void HookRefreshCallback(ICommand command)
        {
            // Replaces any earlier command.
            RefreshButton.Command = command;
        }

        public void LogoutCallback(ICommand command)
        {
            LogoutButton.Command = command;
        }
        #endregion Logic
    }
}
