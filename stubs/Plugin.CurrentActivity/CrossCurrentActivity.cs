// Stands in for Plugin.CurrentActivity: the activity the app has set as current, and the
// application's context.
using Android.App;
using Android.Content;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
        Context AppContext { get; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityHolder();

        class CurrentActivityHolder : ICurrentActivity
        {
            public Activity Activity { get; set; }

            public Context AppContext => Application.Context;
        }
    }
}
