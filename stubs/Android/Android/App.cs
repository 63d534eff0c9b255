// Stand-in for Mono.Android's Android.App namespace: activities, the application object,
// notifications and the attributes the Android head carries. MainThread stands in for the main
// looper: what the app posts to the UI thread waits in its queue until the host pumps it.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public partial class Activity : ContextThemeWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Intent Intent { get; set; } = new Intent();
        /// <summary>
        /// Always null here, where Android gives the view that holds focus.
        /// </summary>
        public virtual View CurrentFocus => null;
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual Window Window { get; } = new Window();

        protected virtual void OnCreate(Bundle savedInstanceState) => (Application.Context as Application)?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() { }
        protected virtual void OnResume() => (Application.Context as Application)?.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => (Application.Context as Application)?.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnStop() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public void RunOnUiThread(Action action)
        {
            if (MainThread.IsMainThread) action(); else MainThread.Post(action);
        }

        // No other activity runs here, so the request comes back as if the user backed out of it.
        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            StartActivity(intent);
            MainThread.Post(() => OnActivityResult(requestCode, Result.Canceled, null));
        }
    }

    public partial class Application : ContextWrapper
    {
        static Context _context;

        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // The app's own [Application] class when it has one, as the system would create it.
        public static Context Context
        {
            get
            {
                if (_context == null)
                {
                    var app = CreateApplication();
                    _context = app;
                    app.OnCreate();
                }
                return _context;
            }
        }

        public override Context ApplicationContext => this;

        readonly System.Collections.Generic.List<IActivityLifecycleCallbacks> _callbacks = new System.Collections.Generic.List<IActivityLifecycleCallbacks>();

        public virtual void OnCreate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Add(callback);

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call) => _callbacks.ForEach(call);

        public partial interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
        }

        static Application CreateApplication()
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.IsDefined(typeof(ApplicationAttribute), false));
            return type == null ? new Application()
                : (Application)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
        }
    }

    public partial class Service : ContextWrapper
    {
        public Service() { }
        public override Context ApplicationContext => Application.Context;
    }

    public partial class Notification : Java.Lang.Object
    {
        public string Title { get; internal set; }
        public string Text { get; internal set; }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        public void CancelAll() => Android.Support.V4.App.NotificationManagerCompat.Posted.Clear();
    }

    public partial class PendingIntent : Java.Lang.Object
    {
        public Intent Intent { get; private set; }

        /// <summary>
        /// requestCode and flags are ignored here; Android uses them to match, replace or cancel an
        /// existing pending intent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
            => new PendingIntent { Intent = intent };
    }

    [Flags]
    public enum PendingIntentFlags { CancelCurrent = 0x10000000 }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    [Flags]
    public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    /// <summary>
    /// The main looper. The thread that starts the app (Forms.Init) is the main thread; work posted
    /// from other threads, timers and await continuations waits here until the host runs it.
    /// </summary>
    public static class MainThread
    {
        static readonly BlockingCollection<(Action Run, bool Frame)> Queue = new BlockingCollection<(Action Run, bool Frame)>();
        static int _threadId;

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == _threadId;

        internal static void Bind()
        {
            _threadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new LooperContext());
        }

        public static void Post(Action action) => Queue.Add((action, false));

        /// <summary>An animation frame: it runs like other work but doesn't keep the looper from going quiet.</summary>
        public static void PostFrame(Action action) => Queue.Add((action, true));

        /// <summary>
        /// Runs the queued work on the calling (main) thread until nothing has arrived for
        /// <paramref name="quiet"/>, or for at most a minute.
        /// </summary>
        public static void RunPending(TimeSpan quiet)
        {
            if (_threadId == 0) Bind();
            var end = DateTime.UtcNow.AddMinutes(1);
            var calm = DateTime.UtcNow + quiet;
            while (DateTime.UtcNow < end && DateTime.UtcNow < calm && Queue.TryTake(out var action, calm - DateTime.UtcNow))
            {
                if (!action.Frame) calm = DateTime.UtcNow + quiet;
                try { action.Run(); }
                catch (Exception e) { Console.Error.WriteLine("! unhandled on the main thread: " + e); }
            }
        }

        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    MainThread.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
