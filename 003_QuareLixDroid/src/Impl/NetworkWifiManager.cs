using Android.App;
using Android.Content;
using Android.Net;
using QuareLix.Droid.Impl;
using QuareLix.Utils.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(NetworkWifiManager))]
namespace QuareLix.Droid.Impl
{
    public class NetworkWifiManager : INetworkWifiManager
    {
        /// <summary>
        /// True when the active network is Wi-Fi.
        /// </summary>
        public bool CheckIsWifiConnected()
        {
            var manager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            var network = manager?.ActiveNetworkInfo;
            // A missing service or no active network gives false. A Wi-Fi network that is not yet
            // connected also gives false.
            return network != null && network.IsConnected && network.Type == ConnectivityType.Wifi;
        }
    }
}
