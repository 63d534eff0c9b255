// From OfferDetailsPage.2.xaml.cs (first commit; now OfferDetailsPage.Layout.cs), unchanged; left out of
// the build: a constructor and back/close/resize handlers of another offer page (GaltaNixViewModel,
// WStrat, StatusChangedCallback, LImage, Multiple), which no file here holds.
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferDetailsPage : BaseContentPage
    {
        public OfferDetailsPage(StatusChangedCallback callback)
        {
            InitializeComponent();
            // The view model exists only after it completes, so the status callback and close
            // handler are attached here rather than in the constructor.
            OnViewModelCompleted += () =>
            {
                ((GaltaNixViewModel)ViewModel).StatusChanged += callback;
                ((GaltaNixViewModel)ViewModel).CommandAfterClose += CloseOffer;
            };
        }

        protected override bool OnBackButtonPressed()
        {
            NavigateBack();
            // Returning true always consumes the hardware back press; NavigateBack decides whether
            // the page actually pops.
            return true;
        }

        void NavigateBack()
        {
            // Back navigation is ignored while a voucher is being generated, so the page never
            // closes mid-request.
            if (((GaltaNixViewModel)ViewModel).IsGeneratingVoucher)
            {
                return;
            }
            else
            {
                ((GaltaNixViewModel)ViewModel).OfferStatusUpdateIsLooping = false;
                WStrat.PopOffPage();
            }
        }

        /// <summary>
        /// Stops the status loop and unhooks the refresh before popping, so no status update
        /// targets a closed page.
        /// </summary>
        void CloseOffer(string reason)
        {
            ((GaltaNixViewModel)ViewModel).StatusChanged -= WStrat.RefreshLoop;
            ((GaltaNixViewModel)ViewModel).OfferStatusUpdateIsLooping = false;
            WStrat.PopOffPage();
        }

        private void LImage_SizeChanged(object sender, EventArgs e)
        {
            CalculateMultiple();
        }

        private void VMOCarousel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            CalculateMultiple();
        }

        private void CalculateMultiple()
        {
            var bannerContainer = LImage?.Parent?.Parent as VisualElement;
            var topBarHeight = CarouselView?.Height;

            // Both heights must be positive, so the banner image and the carousel have been laid
            // out; before that the width is unknown and the multiple would come out wrong.
            if ((topBarHeight > 0 && topBarHeight != null) && 
                (bannerContainer?.Height > 0 && bannerContainer?.Height != null))
            {
                // Setting Standard first means the value always changes when the next line is
                // assigned, even if it yields the same result as before.
                Multiple = MultipleType.Standard;
                // The 32 taken from the container width matches the 16 padding on each side of the
                // action row; a 360-wide container gives 328.
                Multiple = ((GaltaNixViewModel)ViewModel).GetMultiple(bannerContainer.Width - 32);
            }
        }
    }
}
