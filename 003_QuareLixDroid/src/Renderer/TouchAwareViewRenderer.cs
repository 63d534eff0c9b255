/*
 * Converts touch coordinates for a TouchAwareView into the unit and frame the element asks for.
 * SendEvent reads either screen-relative raw coordinates or view-relative ones and runs each
 * through ConvertUnit. It then hands the pair to a callback and returns that callback's bool.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using QuareLix.Controls;
using QuareLix.Droid.Impl;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Point = Xamarin.Forms.Point;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.TouchAwareView), typeof(QuareLix.Droid.Renderer.TouchAwareViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class TouchAwareViewRenderer : ViewRenderer<TouchAwareView, Android.Views.View>
    {
        /// <summary>
        /// Callback shape for SendEvent: receives the converted x and y and returns the result that
        /// SendEvent passes back.
        /// </summary>
        private delegate bool SendEventDelegateHelper(double x, double y);
        
        bool _eventInProgress = false;
        bool _isTap = false;
        Point _touchBeginPosition;
        DimenUtil _dinemUtil;
        MotionEvent _lastMotionEvent;

        /// <summary>
        /// False when there is no element or when its EventsCoords value is zero.
        /// </summary>
        bool CanHandleEvents { get { return Element != null && Element.EventsCoords != 0; } }
        /// <summary>
        /// Without an element the unit falls back to Scaled.
        /// </summary>
        TouchAwareView.ReportedEventsUnit EventUnit { get { return Element != null ? Element.EventsUnit : TouchAwareView.ReportedEventsUnit.Scaled; } }
             
        /// <summary>
        /// Static, so one value is shared by every renderer instance.
        /// </summary>
        private static double _tapMargin = 2;

        public TouchAwareViewRenderer(Context context) : base(context)
        {
            _dinemUtil = new DimenUtil();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TouchAwareView> e)
        {
            base.OnElementChanged(e);
        }
        /// <summary>
        /// Scaled turns raw pixels into scaled units; Px and any unit not listed pass the raw
        /// pixel value through.
        /// </summary>
        private double ConvertUnit(double raw)
        {
            switch(EventUnit)
            {
                case TouchAwareView.ReportedEventsUnit.Scaled: return _dinemUtil.PxToScaled(raw);
                case TouchAwareView.ReportedEventsUnit.Px: return raw;
                default: return raw;
            }
        }
        private bool SendEvent(SendEventDelegateHelper method, MotionEvent e, TouchAwareView.ReportedEventsCoords coords)
        {
            // Absolute uses RawX and RawY, measured on the screen; any other coords value uses
            // GetX and GetY, which are relative to this view.
            return coords == TouchAwareView.ReportedEventsCoords.Absolute ? method(ConvertUnit(e.RawX), ConvertUnit(e.RawY)) : method(ConvertUnit(e.GetX()), ConvertUnit(e.GetY()));
        }
    }
}
