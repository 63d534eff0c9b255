using System.Runtime.CompilerServices;
using QuareLix.Extensions;
using QuareLix.Models;
using QuareLix.Models.Sys;
using QuareLix.ViewModel.Sys;
using Plugin.Media.Abstractions;
using Plugin.Media;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Core.Platform;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOAccountsView : ContentView
    {
    }
}
