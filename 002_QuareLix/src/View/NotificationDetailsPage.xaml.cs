/*
 * Shows the details of one notification. The constructor creates and binds its own view model,
 * sets the title and page colors, and the event handlers then pass a context-menu tap to that view
 * model for deletion and size each loaded image by its shape.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationDetailsPage : BaseContentPage
    {
        /// <summary>
        /// Yields null if _viewModel has been replaced by another type.
        /// </summary>
        private ViewModel.NotificationDetailsPageViewModel _viewModelCasted
        {
            get
            {
                return this._viewModel as ViewModel.NotificationDetailsPageViewModel;
            }
        }

        public NotificationDetailsPage() : base(null, false)
        {
            InitializeComponent();

            // The view model is assigned before the binding context, so bindings resolve against
            // it.
            this._viewModel = new ViewModel.NotificationDetailsPageViewModel();
            this.BindingContext = this._viewModel;
            this.Title = Str.PageNotificationsTitle.Value();

            this.SetPageColors();
        }

        private async void OnContextMenu_Tapped(System.Object sender, System.EventArgs e)
        {
            await this._viewModelCasted.DeleteCurrentAlert();
        }

        private void ImageLoaded(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            int imageHeight = e.ImageInformation.OriginalHeight;
            int imageWidth = e.ImageInformation.OriginalWidth;
            CachedImage image = ((FFImageLoading.Forms.CachedImage)(sender));

            // The Aspect change is posted to the main thread because it touches the UI.
            Device.BeginInvokeOnMainThread(new Action(() => {
                // A landscape or square image fills and crops the frame, while a portrait one is
                // fitted inside it.
                if (imageWidth >= imageHeight)
                {
                    image.Aspect = Aspect.AspectFill;
                }
                else
                {
                    image.Aspect = Aspect.AspectFit;
                }
            }));            
        }
    }
}
