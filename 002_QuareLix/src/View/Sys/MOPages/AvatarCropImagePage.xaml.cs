/*
 * Builds the avatar crop page from its XAML, binds a fresh view model as its data context, sets a
 * localized title and applies the base page colors.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DLToolkit.Forms.Controls;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvatarCropImagePage : BaseContentPage
    {
        public AvatarCropImagePage() : base(null, false)
        {
            InitializeComponent();

            _viewModel = new ViewModel.System.MOPages.AvatarCropImagePageViewModel();
            BindingContext = _viewModel;

            Title = WordingExtension.Value (Str.PAGE_AVATARCROPIMAGE_TITLE);

            // Runs after InitializeComponent, so the XAML-built elements already exist when the
            // colors are applied.
            SetPageColors(); // base method
        }
    }
}
