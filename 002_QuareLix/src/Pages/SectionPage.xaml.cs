/*
 * Page that shows one Section by making it the binding context, with an empty title until Init is
 * called again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModels;

namespace QuareLix.Pages
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class SectionPage : ContentPage
	{
        public SectionPage (Section section)
		{
			InitializeComponent ();

            this.Init("", section);
		}

        public void Init(string title, Section section)
        {
            Title = title;
            BindingContext = section;
        }
    }
}
