using Xamarin.Forms;
using QuareLix.Business;
using QuareLix.ViewModel;
using QuareLix.ViewModel.Common;
using QuareLix.View.Common;
using QuareLix.Model.Common;
using SimpleInjector;
using QuareLix.Command.Abstractions;
using QuareLix.Model;
using QuareLix.ValueConverter;
using FFImageLoading.Forms;
using QuareLix.ExternalModule.Abstractions;
using Plugin.Media.Abstractions;
using FFImageLoading.Config;
using FFImageLoading.Helpers.Exif;
using FFImageLoading;
using FFImageLoading.Transformations;
using QuareLix.Resources;

namespace QuareLix.View.Sys
{
    /// <summary>
    /// Account信息清单
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class MOAccountsView: ContentView
    {
    }
}
