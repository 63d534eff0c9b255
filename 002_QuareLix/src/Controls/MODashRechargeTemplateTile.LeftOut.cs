// From MODashRechargeTemplateTile.xaml.cs (first commit), unchanged; left out of the build: its
// XamlFilePath attribute, which the XAML build writes itself (a second one doesn't compile).
namespace QuareLix.Controls
{
    [XamlFilePath("Controls\\DashboardControls\\TileTypes\\MODashRechargeTemplateTile.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashRechargeTemplateTile : DashTileBase
    {
    }
}
