// From MOAccountsView.6.xaml.cs (first commit; the piece was deleted as empty), unchanged but for its
// usings: the class declaration with its comment; left out of the build, as it adds nothing.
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
