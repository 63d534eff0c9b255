// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res
// namespaces. Files live under the app's home folder on this machine (QUARELIX_HOME, else the user's
// local application data folder); the package name and version come from the app's
// AndroidManifest.xml next to the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string VibratorService = "vibrator";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static string Home
        {
            get
            {
                var home = System.Environment.GetEnvironmentVariable("QUARELIX_HOME");
                if (string.IsNullOrEmpty(home))
                    home = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), "QuareLix");
                Directory.CreateDirectory(home);
                return home;
            }
        }

        public virtual Context ApplicationContext => Application.Context;
        public virtual AssetManager Assets { get; } = new AssetManager();
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual PackageManager PackageManager { get; } = new PackageManager();
        public virtual string PackageName => PackageManager.Manifest.Package;
        public virtual Resources Resources { get; } = new Resources();

        public virtual Java.IO.File FilesDir
        {
            get
            {
                var dir = Path.Combine(Home, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ClipboardService: return ClipboardManager.Instance;
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case NotificationService: return new NotificationManager();
                case PowerService: return new Android.OS.PowerManager();
                case VibratorService: return new Android.OS.Vibrator();
                default: return null;
            }
        }

        /// <summary>The intents the app has started, oldest first (no other app takes them here).</summary>
        public static readonly List<Intent> StartedActivities = new List<Intent>();

        // No other app is installed to take the intent: it is kept in StartedActivities and shown on the console instead.
        public virtual void StartActivity(Intent intent)
        {
            lock (StartedActivities) StartedActivities.Add(intent);
            Console.WriteLine("[android] start activity: " + intent);
        }
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        readonly List<string> _categories = new List<string>();
        string _type;
        ActivityFlags _flags;
        Type _component;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { _component = type; }

        public virtual string Action { get; private set; }
        public virtual Android.Net.Uri Data { get; private set; }

        /// <summary>
        /// The target is kept as its ToString text, where Android keeps the Intent itself, so it
        /// cannot be read back as an Intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent("android.intent.action.CHOOSER").PutExtra("android.intent.extra.INTENT", target.ToString()).PutExtra("android.intent.extra.TITLE", title);

        public Intent AddCategory(string category) { _categories.Add(category); return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; _type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { _flags = flags; return this; }
        public Intent SetType(string type) { _type = type; return this; }

        public Intent PutExtra(string name, Android.Net.Uri value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);

        Intent Put(string name, object value) { _extras[name] = value; return this; }

        /// <summary>
        /// No bool overload of PutExtra exists here, so this always gives defaultValue.
        /// </summary>
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras.TryGetValue(name, out var v) && v is bool b ? b : defaultValue;
        public int GetIntExtra(string name, int defaultValue) => _extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v as string : null;

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (_component != null) parts.Add("cmp=" + _component.Name);
            if (Data != null) parts.Add("dat=" + Data);
            if (_type != null) parts.Add("typ=" + _type);
            if (_categories.Count > 0) parts.Add("cat=" + string.Join(",", _categories));
            // Flags print by enum name here, where Android prints them in hex.
            if (_flags != 0) parts.Add("flg=" + _flags);
            parts.AddRange(_extras.Select(e => e.Key + "=" + (e.Value is string[] a ? string.Join(",", a) : e.Value)));
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearWhenTaskReset = 0x80000,
        NewTask = 0x10000000,
        NoHistory = 0x40000000,
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public BroadcastReceiver() { }

        // No system waits on a receiver here, so the result holds nothing to finish.
        public PendingResult GoAsync() => new PendingResult();

        public partial class PendingResult : Java.Lang.Object
        {
            public void Finish() { }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    public partial class ActivityNotFoundException : Java.Lang.RuntimeException { }

    public partial class ClipData : Java.Lang.Object
    {
        public string Label { get; private set; }
        public string Text { get; private set; }

        public static ClipData NewPlainText(string label, string text) => new ClipData { Label = label, Text = text };
    }

    /// <summary>The clipboard of this process.</summary>
    public partial class ClipboardManager : Java.Lang.Object
    {
        internal static readonly ClipboardManager Instance = new ClipboardManager();

        public ClipData PrimaryClip { get; set; }
        public string Text => PrimaryClip?.Text;
    }

    public partial class ContentValues : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void Put(string key, int value) => _values[key] = value;
        public void Put(string key, long value) => _values[key] = value;
        public void Put(string key, string value) => _values[key] = value;
    }

    /// <summary>
    /// No content provider (contacts, calendar) exists here: queries find nothing, inserts are
    /// given a new row id, and only file: URIs can be opened.
    /// </summary>
    public partial class ContentResolver : Java.Lang.Object
    {
        static int _lastRow;

        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;

        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
            => Android.Net.Uri.WithAppendedPath(url, System.Threading.Interlocked.Increment(ref _lastRow).ToString());

        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs) => 0;

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            if (uri?.Scheme == "file") return File.OpenRead(uri.Path);
            throw new FileNotFoundException("No content provider: " + uri);
        }
    }
}

namespace Android.Content.PM
{
    public partial class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfoFlags Flags { get; internal set; }
    }

    [Flags]
    public enum ApplicationInfoFlags { Debuggable = 0x2 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    public partial class PackageInfo : Java.Lang.Object
    {
        public ApplicationInfo ApplicationInfo { get; internal set; }
        public int VersionCode { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public partial class ResolveInfo : Java.Lang.Object { }

    /// <summary>Knows this one app, as its AndroidManifest.xml describes it; no other app is installed.</summary>
    public partial class PackageManager : Java.Lang.Object
    {
        internal sealed class AppManifest
        {
            public string Package = "com.quarelix.app";
            public int VersionCode = 1;
            public string VersionName = "1.0";
            public bool Debuggable;
        }

        static AppManifest _manifest;

        internal static AppManifest Manifest => _manifest ?? (_manifest = ReadManifest());

        static AppManifest ReadManifest()
        {
            var result = new AppManifest();
            var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            if (!File.Exists(path)) return result;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var root = XDocument.Load(path).Root;
            result.Package = (string)root.Attribute("package") ?? result.Package;
            result.VersionName = (string)root.Attribute(android + "versionName") ?? result.VersionName;
            if (int.TryParse((string)root.Attribute(android + "versionCode"), out var code)) result.VersionCode = code;
            result.Debuggable = (string)root.Element("application")?.Attribute(android + "debuggable") == "true";
            return result;
        }

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != Manifest.Package) throw new NameNotFoundException(packageName);
            return new PackageInfo
            {
                VersionCode = Manifest.VersionCode,
                VersionName = Manifest.VersionName,
                ApplicationInfo = new ApplicationInfo { Flags = Manifest.Debuggable ? ApplicationInfoFlags.Debuggable : 0 },
            };
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags) => new List<ResolveInfo>();
        public IList<ResolveInfo> QueryIntentServices(Intent intent, int flags) => new List<ResolveInfo>();

        public partial class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object { }

    public partial class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        // The stand-in carries no system resources: every lookup misses.
        public int GetIdentifier(string name, string defType, string defPackage) => 0;

        /// <summary>
        /// Every id throws here, unlike Android, which returns the size for a defined dimension
        /// resource.
        /// </summary>
        public int GetDimensionPixelSize(int id) => throw new NotFoundException();

        public partial class NotFoundException : Android.Util.AndroidRuntimeException { }
    }
}
