/*
 * Sets up the offers page: it gives the three lists their item templates, makes the offers view
 * model its binding context, and resizes layouts as images and the page change size. The view
 * model calls back into the page to size the bottom list to its rows.
 */
using FFImageLoading.Forms;
using QuareLix.Tiles;
using QuareLix.ViewModel.System.OffersViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OffersMainPage : MOTemplates.MOMainPage
    {
        /// <summary>
        /// Returns null when the current view model is not an OffersMainViewModel.
        /// </summary>
        OffersMainViewModel _viewModelCasted => _viewModel as OffersMainViewModel;

        /// <summary>
        /// OneWayToSource means the width the page computes is pushed out to whatever is bound to
        /// it.
        /// </summary>
        public static readonly BindableProperty OfferItemWidthProperty =
        BindableProperty.Create(
            propertyName: "OfferItemWidth",
            returnType: typeof(double),
            declaringType: typeof(OffersMainPage),
            defaultValue: 300.0,
            defaultBindingMode: BindingMode.OneWayToSource);

        public double OfferItemWidth
        {
            get => (double)GetValue(OfferItemWidthProperty); 
            private set => SetValue(OfferItemWidthProperty, value);
        }

        public OffersMainPage() : base(null, true)
        {
            InitializeComponent();
            BottomListView.ItemTemplate = CreateOfferItemTemplate();
            ExtraOffersView.ItemTemplate = CreateOfferTemplate();
            OffersView.ItemTemplate = CreateOfferTemplate();
            SetPage();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Items take 80% of the page width, e.g. 400 becomes 320.
            OfferItemWidth = Width * 0.8;
        }

        void SetPage()
        {
            GaViewName = "oferta";
            _viewModel = new OffersMainViewModel();
            BindingContext = _viewModel;

            Title = Str.MenuPageItemMobileOffers.Value();

            SetPageColors();

            // The view model has to exist first, because the callback below belongs to it.
            if (_viewModelCasted != null) 
            {
                _viewModelCasted.UpdateHeightOfListView = (List<OfferTile> offerTiles) => {
                    // Makes the list tall enough to show every row without scrolling, e.g. rows of
                    // 50 and 4 tiles give 200.
                    BottomListView.HeightRequest = BottomListView.RowHeight * offerTiles.Count;
                    BottomListView.WidthRequest = Application.Current.MainPage.Width;
                };
            }
        }

        void Image_SizeChanged(object sender, System.EventArgs e)
        {
            var image = sender as CachedImage;
            var absoluteLayout = (image.Parent as StackLayout).Parent as AbsoluteLayout;
            // Heights of 10 or less are skipped, and the request is only set when the height
            // differs, so an unchanged size does not set it again.
            if (image.Height > 10 && image.Height != absoluteLayout.Height)
            {
                absoluteLayout.HeightRequest = image.Height;
            }
        }

        void MainOfferOneClickImage_SizeChanged(object sender, System.EventArgs e)
        {
            var image = sender as CachedImage;
            var layout = image.Parent as Layout;
            if (image.Height > 10 && image.Height != layout.Height)
            {
                layout.HeightRequest = image.Height;
            }
        }

        void CarouselPropertyChanged(object sender, PropertyChangedEventArgs e) 
        {
            if (e.PropertyName == nameof(Width))
            {
                var grid = sender as Grid;
                // Relies on the exact nesting of the item template, so changing that layout will
                // break this lookup.
                var image = (((grid.Children[0] as StackLayout).Children[0] as AbsoluteLayout).Children[0] as StackLayout).Children[0] as CachedImage;
                image.WidthRequest = grid.Width;
                // Keeps a 400:223 ratio, e.g. width 400 gives height 223.
                image.HeightRequest = grid.Width * 223/400;
            }
        }
    }
}
