/*
 * Holds one alert for display: the source alert, a themed icon, info text, a link, a colour and a
 * command to run on tap.
 */
using System.Windows.Input;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class AlertEntry
    {
        public Alert SourceAlert { get; set; }
        public string ThemedIconSource { get; set; }
        public string Info { get; set; }
        public string Link { get; set; }
        public Color Color { get; set; }
        public ICommand TapCommand { get; set; }
    }
}
