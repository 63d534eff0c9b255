using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Util.Concurrent.Atomic;
using Plugin.CurrentActivity;

namespace QuareLix.Droid
{
    /// <summary>
    /// The application object. It keeps CrossCurrentActivity pointed at the running activity, and
    /// AppProbablyInForeground is true while an activity of the app is resumed.
    /// </summary>
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        public AtomicBoolean AppProbablyInForeground { get; } = new AtomicBoolean(false);

        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
            AppProbablyInForeground.Set(true);
        }

        public void OnActivityPaused(Activity activity)
        {
            AppProbablyInForeground.Set(false);
        }
    }
}
