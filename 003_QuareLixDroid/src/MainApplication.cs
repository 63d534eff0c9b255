using System;
using Android.App;
using Android.Runtime;
using Java.Util.Concurrent.Atomic;

namespace QuareLix.Droid
{
    /// <summary>
    /// The application object. AppProbablyInForeground is true while an activity of the app is
    /// resumed.
    /// </summary>
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        public AtomicBoolean AppProbablyInForeground { get; } = new AtomicBoolean(false);

        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityResumed(Activity activity) => AppProbablyInForeground.Set(true);

        public void OnActivityPaused(Activity activity) => AppProbablyInForeground.Set(false);
    }
}
