// From OfferExtraPage.2.xaml.cs (first commit; now OfferExtraPage.Layout.cs), unchanged; left out of the
// build: a second constructor (OfferExtraPage.xaml.cs holds the built one), a view-model factory of
// another app (populateViewModelFunc, OfferService, SL), and InitializeComponent's details and link row
// loaders, whose loader classes exist nowhere (the built InitializeComponent uses CreateExtraItemTemplate
// and CreateLinkTemplate there).
namespace QuareLix.View.Mob.OfferPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OfferExtraPage : BaseContentPage
	{
		public OfferExtraPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Start and Stop follow Appearing and Disappearing, so the view model runs only while the
		/// page is visible; the handlers stay attached for the page's lifetime.
		/// </summary>
		protected override Func<OfferExtraViewModel> populateViewModelFunc => () =>
			{
				OfferService offerService = SL.Get<OfferService>();
				OfferExtraViewModel viewModel = new OfferExtraViewModel(this,
				   offerService);


				// attach events
				this.Disappearing += (sender, e) => { viewModel.Stop(); };
				this.Appearing += (sender, e) => { viewModel.Start(); };

				_viewModel = viewModel;
				return viewModel;
			};

			// InitializeComponent, details rows:
			DetailsItemTemplateLoader detailsLoader = new DetailsItemTemplateLoader { root = this };
			DataTemplate detailsTemplate = new DataTemplate(detailsLoader.LoadDataTemplate);
			detailsLoader.parentValues = new object[] { detailsTemplate, detailsRepeater, contentLayout, mainLayout, scrollView, this };
			detailsRepeater.SetValue(RepeaterView.ItemTemplateProperty, detailsTemplate);

			// InitializeComponent, link rows:
			LinkItemTemplateLoader linkLoader = new LinkItemTemplateLoader { root = this };
			DataTemplate linkTemplate = new DataTemplate(linkLoader.LoadDataTemplate);
			linkLoader.parentValues = new object[] { linkTemplate, linkRepeater, contentLayout, mainLayout, scrollView, this };
			linkRepeater.SetValue(RepeaterView.ItemTemplateProperty, linkTemplate);
	}
}
