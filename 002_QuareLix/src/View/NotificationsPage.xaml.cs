using System;
using QuareLix.Tiles;
using QuareLix.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View
{
    /// <summary>
    /// List of the stored alerts; a tap opens the alert's details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsPage : MOTemplates.MOMainPage
    {
        NotificationsPageViewModel _viewModelCasted => _viewModel as NotificationsPageViewModel;

        public NotificationsPage() : base()
        {
            InitializeComponent();
            _viewModel = new NotificationsPageViewModel();
            BindingContext = _viewModel;
            Title = Str.PageNotificationsTitle.Value();
            SetPageColors();
        }

        /// <summary>
        /// async void matches the event signature. An exception from OpenAlertDetails is not caught
        /// here.
        /// </summary>
        async void OnAlertTapped(object sender, EventArgs e)
        {
            // The tapped element's BindingContext identifies the tile. Taps whose context is not a
            // TileNotification are ignored.
            var notification = (sender as BindableObject)?.BindingContext as TileNotification;
            if (notification != null)
            {
                await _viewModelCasted.OpenAlertDetails(notification.SourceAlert);
            }
        }
    }
}
