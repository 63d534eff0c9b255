/*
 * Shows a back-camera preview for an OCRView and reads text from it with the Google Mobile Vision
 * TextRecognizer. On first attach, the renderer inflates a layout with a SurfaceView and a
 * GraphicOverlay, builds the recognizer and CameraSource, and registers itself as the surface
 * callback. The camera starts when the surface is created and stops when it is destroyed. The
 * recognizer passes each frame's results to ReceiveDetections. There, any text block that is all
 * digits and longer than 11 characters, once spaces and hyphens are removed, clears the overlay
 * and raises Element.OnNumberFound on the UI thread.
 */
using System;
using System.Linq;
using Android.App;
using Android.Gms.Vision;
using static Android.Gms.Vision.Detector;
using Android.Gms.Vision.Texts;
using Android.Util;
using Android.Views;
using Android.Widget;
using QuareLix.Controls;
using QuareLix.Droid.Renderer;
using QuareLix.Droid.Util.OCR;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.OCRView), typeof(QuareLix.Droid.Renderer.OCRViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    using View = Android.Views.View;
    /// <summary>
    /// The renderer acts both as the surface callback that drives the camera and as the
    /// recognizer's processor that receives detections.
    /// </summary>
    public class OCRViewRenderer : ViewRenderer<OCRView, View>, ISurfaceHolderCallback, IProcessor
    {
        private View _view;
        private Activity _activity;

        private SurfaceView _surfaceView;
        private CameraSource _cameraSource;
        private GraphicOverlay _graphicOverlay;

        //constructor
        public OCRViewRenderer(Android.Content.Context context) : base(context)
        {

        }

        public void ReceiveDetections(Detections detections)
        {
            SparseArray detectedItems = detections.DetectedItems;

            if (detectedItems.Size() != 0)
            {
                // Every block in the frame is checked, so several matching blocks in one frame
                // each raise the callback.
                for (int i = 0; i < detectedItems.Size(); i++)
                {
                    TextBlock textBlock = (TextBlock)detectedItems.ValueAt(i);

                    // For example, "1234 5678-9012" becomes "123456789012", which has 12 digits
                    // and passes IsFineNumber.
                    string textBlockValueWithoutWhiteSpace = textBlock.Value.Replace(" ", string.Empty).Replace("-", string.Empty);

                    if (IsFineNumber(textBlockValueWithoutWhiteSpace))
                    {
                        // This clears only the overlay. The camera and the recognizer keep
                        // running, so later frames can raise the callback again.
                        Release();

                        QuareLix.Utils.Log.d(this, textBlockValueWithoutWhiteSpace);

                        // The number is handed to the element on the UI thread. The null check
                        // covers an element detached before the action runs.
                        _activity.RunOnUiThread(() =>
                        {
                            if (Element != null)
                            {
                                Element.OnNumberFound?.Invoke(textBlockValueWithoutWhiteSpace);
                            }
                        });
                    }
                }
            }
        }

        public void Release()
        {
            _graphicOverlay.Clear();
        }

        public void SurfaceChanged(ISurfaceHolder holder, [Android.Runtime.GeneratedEnum] Android.Graphics.Format format, int width, int height)
        {
        }

        public void SurfaceCreated(ISurfaceHolder holder)
        {
            // The preview size is read only after the camera has started on this surface.
            _cameraSource.Start(_surfaceView.Holder);


            //setup graphicOverlay for preview
            int smallestPreviewDim = Math.Min(_cameraSource.PreviewSize.Width, _cameraSource.PreviewSize.Height);
            int biggestPreviewDim = Math.Max(_cameraSource.PreviewSize.Width, _cameraSource.PreviewSize.Height);

            _graphicOverlay.SetCameraInfo(smallestPreviewDim, biggestPreviewDim);
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            // Stopping here pairs with the Start in SurfaceCreated. The camera source itself is
            // kept for a new surface.
            _cameraSource.Stop();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<OCRView> e)
        {
            base.OnElementChanged(e);

            // The camera UI is built once. Later element changes keep the same view and camera
            // source.
            if (Control == null)
            {
                //setup user interface
                SetupUserInterface();
                SetNativeControl(_view);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);

            //set to full screen
            var msw = MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly);
            var msh = MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly);

            _view.Measure(msw, msh);
            _view.Layout(0, 0, r - l, b - t);
        }

        private bool IsNumber(string text)
        {
            // All returns true for an empty string. Only the length check in IsFineNumber rules
            // that case out.
            return text.All(char.IsDigit);
        }

        private bool IsFineNumber(string text)
        {
            // The text needs at least 12 characters, all of them digits.
            return IsNumber(text) && text.Length > 11;
        }

        private void SetupUserInterface()
        {
            // The Context must be an Activity, because _activity is used both to inflate the
            // layout and for RunOnUiThread in ReceiveDetections.
            _activity = Context as Activity;

            //instanciate the view and the surface view
            _view = _activity.LayoutInflater.Inflate(Resource.Layout.camera_display, this, false);
            _surfaceView = _view.FindViewById<SurfaceView>(Resource.Id.surface_view);

            //instanciate the overlay
            _graphicOverlay = _view.FindViewById<GraphicOverlay>(Resource.Id.graphic_overlay);

            //create the text recognizer
            TextRecognizer textRecognizer = new TextRecognizer.Builder(Context.ApplicationContext).Build();

            //testing if operational
            if (!textRecognizer.IsOperational)
            {
                Toast.MakeText(Context, WordingExtension.Value(Str.NoOCRLibrary), ToastLength.Long).Show();
            }
            else
            {
                // The camera source feeds its frames to this text recognizer.
                _cameraSource = new CameraSource.Builder(Context.ApplicationContext, textRecognizer)
                    .SetFacing(CameraFacing.Back)
                    .SetAutoFocusEnabled(true)
                    .Build();

                _surfaceView.Holder.AddCallback(this);
            }

            //set the processor pass true since we want to process the detected elements
            textRecognizer.SetProcessor(this);
        }
    }
}
