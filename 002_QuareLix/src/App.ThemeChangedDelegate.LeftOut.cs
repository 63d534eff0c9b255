// From App.15.xaml.cs (first commit; the piece was deleted), unchanged but for its usings: the theme
// delegate with its comment; left out of the build, as App.xaml.cs declares the same delegate.
namespace QuareLix
{
    public partial class App : Application
    {
        /// <summary>
        /// Parameterless handler signature, so subscribers learn that the theme changed but not
        /// which theme is now active.
        /// </summary>
        public delegate void ThemeChangedEventHandler();
    }
}
