/*
 * Builds a Xamarin.Forms page that shows offers in two item lists and binds it to a newly created
 * offers view model. The view model receives a callback that sizes the bottom list to its items,
 * and two layout handlers keep offer images sized: one stretches the enclosing absolute layout to
 * the image height, the other scales a carousel image to its grid width.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using System;
using QuareLix.ViewModel.System.OffersViewModels;
using System.ComponentModel;
using System.Linq;
using FFImageLoading.Work;
using QuareLix.Controls;

namespace QuareLix.View.Sys.OffersPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOOffersProspectPage : BaseContentPage
	{
        MOOffersProspectViewModel mViewModelCasted { get { return _viewModel as MOOffersProspectViewModel; } }
		public MOOffersProspectPage () : base(null, true)
		{
            InitializeComponent();
            BottomListView.ItemTemplate = new DataTemplate(new OfferCellTemplate().LoadDataTemplate);
            OffersView.ItemTemplate = new DataTemplate(CreateOfferItemView);
            GaViewName = "oferta";
            _viewModel = new MOOffersProspectViewModel();
            BindingContext = _viewModel;
            Title = Str.MenuPageItemMobileOffers.Value( );
            SetPageColors();
            if (_viewModel != null)
            {
                mViewModelCasted.UpdateHeightOfListView = (obj) =>
                {
                    // Height is row height times item count, e.g. 60 × 3 items = 180, so every row
                    // fits without a fixed height.
                    BottomListView.HeightRequest = BottomListView.RowHeight * obj.Count();
                    BottomListView.WidthRequest = Application.Current.MainPage.Width;
                };
            }
        }

        void LImage_SizeChanged(object sender, EventArgs e)
        {
            var im = sender as CachedImage;
            // Walks up from the image through its StackLayout to the AbsoluteLayout that holds it.
            var AbsoluteLayout = (im?.Parent as StackLayout)?.Parent as AbsoluteLayout;

            // Heights of 10 or less are ignored, and the request is set only when the height
            // differs.
            if (im.Height > 10 && im.Height != AbsoluteLayout.Height)
            {
                AbsoluteLayout.HeightRequest = im.Height;
            }
        }

        void VMOCarousel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Width")
            {
                var grid = sender as Grid;
                // Follows the first child at each of four levels down to the image.
                var img = ((((grid?.Children[0] as StackLayout)?.Children[0] as AbsoluteLayout)?.Children[0] as StackLayout)?.Children[0]) as CachedImage;

                img.WidthRequest = grid.Width;
                // Keeps a 400:223 aspect, e.g. width 800 gives height 446.
                img.HeightRequest = grid.Width * 223 / 400;
            }
        }
	}
}
