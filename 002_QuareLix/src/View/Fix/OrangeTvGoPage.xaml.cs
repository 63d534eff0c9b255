/*
 * Builds the page by loading its XAML, binding it to a new OrangeTvGoFixViewModel, setting the
 * title from the TVGoTitle string via FirstLetterToUpper, and then applying the page colours.
 */
using QuareLix.ViewModel.Fix;
using Xamarin.Forms.Xaml;
using BaseContentPage = QuareLix.View.BaseContentPage; using OrangeTvGoFixViewModel = QuareLix.ViewModel.Fix.OrangeTvGoFixViewModel; using StringUtil = QuareLix.Utils.StringUtil;


namespace QuareLix.View.Fix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrangeTvGoPage : BaseContentPage
    {
        public OrangeTvGoPage() : base(null, false)
        {
            InitializeComponent();

            _viewModel = new OrangeTvGoFixViewModel();
            // Set after InitializeComponent, so the bindings declared in the XAML resolve against
            // this view model.
            BindingContext = _viewModel;
            Title = StringUtil.FirstLetterToUpper(Str.TVGoTitle.Value());

            SetPageColors();
        }
    }
}
