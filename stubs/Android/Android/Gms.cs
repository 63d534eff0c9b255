// Stand-in for the Google Play services bindings (Android.Gms.*). The stand-in phone's Play
// services give an advertising id (one per phone, kept in the app's home folder as a phone keeps
// it until reset); analytics hits go nowhere. There is no camera: the camera source's picture is
// the file named in QUARELIX_SCAN (as for the barcode scanner), and the text recognizer reads it
// with the served RapidOcrNet and the models its package ships.
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using RapidOcrNet;
using SkiaSharp;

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

        // What the detector finds in a camera frame; a plain detector finds nothing.
        internal virtual SparseArray Detect(SKBitmap frame) => new SparseArray();

        // A camera frame: what is found in it goes to the processor, on the camera's thread.
        internal void ReceiveFrame(SKBitmap frame) => _processor?.ReceiveDetections(new Detections { DetectedItems = Detect(frame) });

        public partial interface IProcessor
        {
            void ReceiveDetections(Detections detections);
            void Release();
        }

        public partial class Detections : Java.Lang.Object
        {
            public SparseArray DetectedItems { get; internal set; } = new SparseArray();
        }
    }

    public partial class CameraSource : Java.Lang.Object
    {
        readonly Detector _detector;

        CameraSource(Detector detector) { _detector = detector; }

        public Android.Gms.Common.Images.Size PreviewSize { get; } = new Android.Gms.Common.Images.Size();

        // The camera sees the picture named in QUARELIX_SCAN and hands it to its detector as a
        // frame, off the main thread; with no picture it sees nothing.
        public CameraSource Start(ISurfaceHolder surfaceHolder)
        {
            var path = Environment.GetEnvironmentVariable("QUARELIX_SCAN");
            var frame = string.IsNullOrEmpty(path) || !File.Exists(path) ? null : SKBitmap.Decode(path);
            if (frame == null) return this;
            PreviewSize.Width = frame.Width;
            PreviewSize.Height = frame.Height;
            Task.Run(() => { using (frame) _detector.ReceiveFrame(frame); });
            return this;
        }

        public void Stop() { }

        public partial class Builder : Java.Lang.Object
        {
            readonly Detector _detector;

            public Builder(Context context, Detector detector) { _detector = detector; }

            public Builder SetFacing(CameraFacing facing) => this;
            public Builder SetAutoFocusEnabled(bool autoFocusEnabled) => this;
            public CameraSource Build() => new CameraSource(_detector);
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
        // The models load once (models/v5 beside the program); without them the recognizer is not operational.
        static readonly Lazy<RapidOcr> Engine = new Lazy<RapidOcr>(() =>
        {
            try
            {
                var models = Path.Combine(AppContext.BaseDirectory, "models", "v5");
                var ocr = new RapidOcr();
                ocr.InitModels(Path.Combine(models, "ch_PP-OCRv5_mobile_det.onnx"), Path.Combine(models, "ch_PP-LCNet_x0_25_textline_ori_cls_mobile.onnx"),
                    Path.Combine(models, "latin_PP-OCRv5_rec_mobile_infer.onnx"), Path.Combine(models, "ppocrv5_latin_dict.txt"));
                return ocr;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[android] text recognizer: " + e.GetBaseException().Message);
                return null;
            }
        });

        public bool IsOperational => Engine.Value != null;

        // Each line of text read in the frame is a text block, with its box in the frame's pixels.
        internal override SparseArray Detect(SKBitmap frame)
        {
            OcrResult result;
            lock (Engine) result = Engine.Value.Detect(frame, RapidOcrOptions.Default);
            var found = new SparseArray();
            for (var i = 0; i < result.TextBlocks.Length; i++)
            {
                var points = result.TextBlocks[i].BoxPoints;
                found.Put(i, new TextBlock
                {
                    Value = result.TextBlocks[i].Text,
                    BoundingBox = { Left = points.Min(p => p.X), Top = points.Min(p => p.Y), Right = points.Max(p => p.X), Bottom = points.Max(p => p.Y) }
                });
            }
            return found;
        }

        public partial class Builder : Java.Lang.Object
        {
            public Builder(Context context) { }
            public TextRecognizer Build() => new TextRecognizer();
        }
    }
}
