// Stands in for Microsoft.AppCenter (AppCenter.Start) and the services it starts,
// Microsoft.AppCenter.Analytics.Analytics and Microsoft.AppCenter.Crashes.Crashes. There is no
// App Center to report to here, so starting does nothing.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}
