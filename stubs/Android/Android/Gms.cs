// Stand-in for the Google Play services bindings (Android.Gms.*). The stand-in phone's Play
// services give an advertising id (one per phone, kept in the app's home folder as a phone keeps
// it until reset); analytics hits go nowhere, and the text recognizer is not operational, so no
// camera is opened.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Gms.Common
{
    public partial class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }

    public partial class GooglePlayServicesNotAvailableException : Java.Lang.Exception { }
}

namespace Android.Gms.Common.Images
{
    public partial class Size : Java.Lang.Object
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}

namespace Android.Gms.Ads.Identifier
{
    public partial class AdvertisingIdClient : Java.Lang.Object
    {
        public static Info GetAdvertisingIdInfo(Context context)
        {
            var file = System.IO.Path.Combine(Context.Home, "advertising-id");
            if (!System.IO.File.Exists(file)) System.IO.File.WriteAllText(file, Guid.NewGuid().ToString());
            return new Info(System.IO.File.ReadAllText(file));
        }

        public partial class Info : Java.Lang.Object
        {
            internal Info(string id) { Id = id; }

            public string Id { get; }
        }
    }
}

namespace Android.Gms.Analytics
{
    public partial class GoogleAnalytics : Java.Lang.Object
    {
        public static GoogleAnalytics GetInstance(Context context) => new GoogleAnalytics();

        public Tracker NewTracker(string trackingId) => new Tracker();
    }

    public partial class Tracker : Java.Lang.Object
    {
        public void SetAppName(string appName) { }
        public void SetScreenName(string screenName) { }
        public void Send(IDictionary<string, string> hit) { }
    }

    public partial class HitBuilders : Java.Lang.Object
    {
        public partial class HitBuilder : Java.Lang.Object
        {
            protected readonly Dictionary<string, string> Hit = new Dictionary<string, string>();

            public IDictionary<string, string> Build() => new Dictionary<string, string>(Hit);
        }

        public partial class EventBuilder : HitBuilder
        {
            public EventBuilder() { Hit["&t"] = "event"; }
            public EventBuilder SetCategory(string category) { Hit["&ec"] = category; return this; }
            public EventBuilder SetAction(string action) { Hit["&ea"] = action; return this; }
            public EventBuilder SetLabel(string label) { Hit["&el"] = label; return this; }
            public EventBuilder SetValue(long value) { Hit["&ev"] = value.ToString(); return this; }
        }

        public partial class ExceptionBuilder : HitBuilder
        {
            public ExceptionBuilder() { Hit["&t"] = "exception"; }
            public ExceptionBuilder SetDescription(string description) { Hit["&exd"] = description; return this; }
            public ExceptionBuilder SetFatal(bool fatal) { Hit["&exf"] = fatal ? "1" : "0"; return this; }
        }

        public partial class ScreenViewBuilder : HitBuilder
        {
            public ScreenViewBuilder() { Hit["&t"] = "screenview"; }
            public ScreenViewBuilder SetCustomDimension(int index, string dimension) { Hit["&cd" + index] = dimension; return this; }
        }
    }
}

namespace Android.Gms.Vision
{
    public enum CameraFacing { Back = 0, Front = 1 }

    public partial class Detector : Java.Lang.Object
    {
        IProcessor _processor;

        public void SetProcessor(IProcessor processor) => _processor = processor;

        public partial interface IProcessor
        {
            void ReceiveDetections(Detections detections);
            void Release();
        }

        public partial class Detections : Java.Lang.Object
        {
            public SparseArray DetectedItems { get; } = new SparseArray();
        }
    }

    public partial class CameraSource : Java.Lang.Object
    {
        public Android.Gms.Common.Images.Size PreviewSize { get; } = new Android.Gms.Common.Images.Size();

        public CameraSource Start(ISurfaceHolder surfaceHolder) => this;
        public void Stop() { }

        public partial class Builder : Java.Lang.Object
        {
            public Builder(Context context, Detector detector) { }

            public Builder SetFacing(CameraFacing facing) => this;
            public Builder SetAutoFocusEnabled(bool autoFocusEnabled) => this;
            public CameraSource Build() => new CameraSource();
        }
    }
}

namespace Android.Gms.Vision.Texts
{
    public partial interface IText
    {
        Rect BoundingBox { get; }
        string Value { get; }
    }

    public partial class TextBlock : Java.Lang.Object, IText
    {
        public Rect BoundingBox { get; } = new Rect();
        public IList<IText> Components { get; } = new List<IText>();
        public string Value { get; set; }
    }

    public partial class TextRecognizer : Android.Gms.Vision.Detector
    {
        public bool IsOperational => false;

        public partial class Builder : Java.Lang.Object
        {
            public Builder(Context context) { }
            public TextRecognizer Build() => new TextRecognizer();
        }
    }
}
