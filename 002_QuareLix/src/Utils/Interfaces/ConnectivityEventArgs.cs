/*
 * Event-argument types for connectivity changes: one carries only the connected flag, the other
 * also carries the active connection types.
 */
using System.Collections.Generic;

namespace QuareLix.Utils.Interfaces
{
    public class ConnectivityChangedEventArgs : System.EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public class ConnectivityTypeChangedEventArgs : System.EventArgs
    {
        public bool IsConnected { get; set; }
        public IEnumerable<ConnectionType> ConnectionTypes { get; set; }
    }
}
