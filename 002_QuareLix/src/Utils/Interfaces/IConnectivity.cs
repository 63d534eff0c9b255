/*
 * Reports whether a connection exists, the connection types and the bandwidths. It probes host
 * reachability with timeouts and raises events when connectivity or its type changes.
 * Implementations must also be disposable.
 */
namespace QuareLix.Utils.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IConnectivity : IDisposable
    {
        bool IsConnected { get; }

        /// <summary>
        /// The timeout is in milliseconds and defaults to 5000, five seconds. IsRemoteReachable
        /// also defaults the port to 80.
        /// </summary>
        Task<bool> IsReachable(string host, int msTimeout = 5000);

        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);

        IEnumerable<ConnectionType> ConnectionTypes { get; }

        IEnumerable<ulong> Bandwidths { get; }

        event ConnectivityChangedEventHandler ConnectivityChanged;

        event ConnectivityTypeChangedEventHandler ConnectivityTypeChanged;
    }

    /// <summary>
    /// Cellular is value 0 and Bluetooth, the last, is 5.
    /// </summary>
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Desktop,
        Wimax,
        Other,
        Bluetooth,
    }

    /// <summary>
    /// Both delegates follow the sender-plus-event-args pattern used by the two events above.
    /// </summary>
    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public delegate void ConnectivityTypeChangedEventHandler(object sender, ConnectivityTypeChangedEventArgs e);
}
