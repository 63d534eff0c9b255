// From OfferForYouPage.2.xaml.cs (first commit; now OfferForYouPage.Layout.cs), unchanged; left out of
// the build: a second constructor (OfferForYouPage.xaml.cs holds the built one), and InitializeComponent's
// carousel and parameter template loaders, whose loader classes exist nowhere (the built code uses
// CreateOfferBannerView and CreateSpecialValueView there).
namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfferForYouPage : BaseContentPage
    {
        /// <summary>
        /// Builds the whole view tree in code; bindings resolve against whatever BindingContext the
        /// page later receives.
        /// </summary>
        public OfferForYouPage()
        {
            InitializeComponent();
        }

            // InitializeComponent, carousel item template:
            var offerCarouselItemTemplate = new DataTemplate();
            var offerCarouselItemTemplateLoader = new OfferCarouselItemTemplateLoader();
            offerCarouselItemTemplateLoader.parentValues = new object[] { offerCarouselItemTemplate, resources, this };
            offerCarouselItemTemplateLoader.root = this;
            ((Xamarin.Forms.Internals.IDataTemplate)offerCarouselItemTemplate).LoadTemplate = offerCarouselItemTemplateLoader.LoadDataTemplate;

            // InitializeComponent, parameter rows:
            var parameterItemTemplate = new DataTemplate();
            var parameterItemTemplateLoader = new ParameterItemTemplateLoader();
            parameterItemTemplateLoader.parentValues = new object[]
            {
                parameterItemTemplate, parametersRepeater, parametersStackLayout,
                contentStackLayout, pageStackLayout, scrollView, this
            };
            parameterItemTemplateLoader.root = this;
            ((Xamarin.Forms.Internals.IDataTemplate)parameterItemTemplate).LoadTemplate = parameterItemTemplateLoader.LoadDataTemplate;
    }
}
