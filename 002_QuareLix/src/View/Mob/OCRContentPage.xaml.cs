/*
 * Builds an OCR page whose view model receives its named XAML controls and serves as the binding
 * context.
 */
using System;
using Xamarin.Forms;
using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OCRContentPage : BaseContentPage
	{
	    public OCRContentPage () : base(null, false)
	    {
            ControlTemplate = null;
	        InitializeComponent();

            Title = StringUtil.FirstLetterToUpper("OCRRenderer");
            // This must follow InitializeComponent, which assigns the named controls passed here
            // by reference.
            _viewModel = new OCRViewModel(ref OCRView, ref ScanerImage);
            BindingContext = _viewModel;
	    }


	    private async void OnValueClicked(Object sender, EventArgs e)
	    {
            // Reuses the page's back-button handling.
            OnBackButtonPressed();
	    }
    }
}
