// Stands in for Plugin.Geolocator: the phone's GPS. There is none here: the position is the one
// given through QUARELIX_POSITION ("latitude,longitude"), else the centre of Warsaw.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        Task<Position> GetPositionAsync(TimeSpan? timeout, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new FixedGeolocator();

        class FixedGeolocator : IGeolocator
        {
            public double DesiredAccuracy { get; set; }

            /// <summary>
            /// Timeout, cancellation token and DesiredAccuracy are ignored here, unlike
            /// Plugin.Geolocator, which uses them.
            /// </summary>
            public Task<Position> GetPositionAsync(TimeSpan? timeout, CancellationToken? token = null, bool includeHeading = false)
            {
                var given = (Environment.GetEnvironmentVariable("QUARELIX_POSITION") ?? "52.2297,21.0122").Split(',');
                return Task.FromResult(new Position
                {
                    Latitude = double.Parse(given[0], CultureInfo.InvariantCulture),
                    Longitude = double.Parse(given[1], CultureInfo.InvariantCulture),
                });
            }
        }
    }
}
