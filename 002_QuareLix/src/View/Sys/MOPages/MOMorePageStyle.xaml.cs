/*
 * Code-behind for a Xamarin.Forms page that loads its XAML, creates and binds its view model, sets
 * a capitalized title and applies page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.System.MOPages;
using QuareLix.Controls;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOMorePageStyle : BaseContentPage
    {
        MOMorePageStyleViewModel mViewModelCasted
        {
            // The cast yields null if _viewModel holds another type.
            get { return this._viewModel as MOMorePageStyleViewModel; }
        }

        public MOMorePageStyle() : base(null, false)
        {
            InitializeComponent();

            this.GaViewName = "Styl ekranu";
            this._viewModel = new MOMorePageStyleViewModel();
            // The view model is assigned before binding so the XAML bindings resolve against it.
            this.BindingContext = this._viewModel;
            this.Title = QuareLix.Utils.StringUtil.FirstLetterToUpper(Str.vMPSGoToStyleText.Value());

            this.SetPageColors();
        }
    }
}
