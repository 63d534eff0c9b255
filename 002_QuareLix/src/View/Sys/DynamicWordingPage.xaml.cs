/*
 * Page code-behind that only loads its compiled XAML, passing null and false to the base page
 * constructor.
 */
using QuareLix.Controls;
using PCLStorage;
using SimpleInjector;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DynamicWordingPage : BaseContentPage
    {
        public DynamicWordingPage() : base(null, false)
        {
            InitializeComponent();
        }
    }
}
