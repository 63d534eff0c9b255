using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq.Expressions;
using QuareLix.Models;
using QuareLix.Models.Product;
using Rg.Plugins.Popup.Services;
using QuareLix.Utils.Interfaces;
using static QuareLix.Controls.DownloadableGridItem;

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
