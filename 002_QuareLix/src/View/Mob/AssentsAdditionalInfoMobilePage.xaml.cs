namespace QuareLix.View.Mob
{
    using QuareLix.Controls;
    using QuareLix.ViewModel.Mob;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// The View responsible to display additional information about the user assents on Mobile App.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssentsAdditionalInfoMobilePage : BaseContentPage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssentsAdditionalInfoMobilePage" /> class.
        /// </summary>
        public AssentsAdditionalInfoMobilePage()
            : base()
        {
            // InitializeComponent must run first so the XAML tiles exist before the binding
            // context is set and page colours are applied over them.
            this.InitializeComponent();
            this._viewModel = new AssentsAdditionalInfoMobileViewModel();
            // The page binds to the view model it creates, so a later binding change replaces it.
            this.BindingContext = this._viewModel;
            this.Title = Str.PAGE_ASSENTSADDITIONALINFO_TITLE.Value();
            this.SetPageColors();
        }
    }
}
