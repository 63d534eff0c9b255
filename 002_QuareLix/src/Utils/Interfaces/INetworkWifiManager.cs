/*
 * Synchronously reports whether a Wi-Fi connection is present.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface INetworkWifiManager
    {
        bool CheckIsWifiConnected();
    }
}
