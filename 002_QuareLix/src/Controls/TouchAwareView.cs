/*
 * A StackLayout that takes touch events through its public On* methods and forwards each one to an
 * optional callback object. When no callback is set, the methods return false. The end-of-touch
 * path remaps points past the view's width or height to (-1, -1) on iOS and Android. Two bindable
 * enum properties hold how coordinates and units are to be reported, defaulting to None and Raw.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class TouchAwareView : StackLayout
    {
        /// <summary>
        /// Public field, not a bindable property; while it is null every handler returns false or,
        /// for cancel, does nothing.
        /// </summary>
        public TouchAwareView.IOnTouchCallback Callback;

        /// <summary>
        /// The property type comes from the None value's runtime type, which is the
        /// ReportedEventsCoords enum itself.
        /// </summary>
        public static readonly BindableProperty EventsCoordsProperty = BindableProperty.Create("EventsCoords",
                ReportedEventsCoords.None.GetType(), typeof(TouchAwareView), (object)ReportedEventsCoords.None, BindingMode.OneWay);

        public static readonly BindableProperty EventsUnitProperty = BindableProperty.Create("EventsUnit",
                ReportedEventsUnit.Raw.GetType(), typeof(TouchAwareView), (object)ReportedEventsUnit.Raw, BindingMode.OneWay);

        public TouchAwareView.ReportedEventsCoords EventsCoords
        {
            get { return (TouchAwareView.ReportedEventsCoords)this.GetValue(TouchAwareView.EventsCoordsProperty); }
            set { this.SetValue(TouchAwareView.EventsCoordsProperty, (object)value); }
        }

        public TouchAwareView.ReportedEventsUnit EventsUnit {
            get { return (TouchAwareView.ReportedEventsUnit)this.GetValue(TouchAwareView.EventsUnitProperty); }
            set { this.SetValue(TouchAwareView.EventsUnitProperty, (object)value); }
        }

        public enum ReportedEventsCoords
        {
            None,
            Absolute,
            Relative,
        }

        public enum ReportedEventsUnit
        {
            Raw,
            Scaled,
            Px,
        }

        public virtual bool OnTouchBegin(double x, double y)
        {
            if (this.Callback == null)
                return false;
            return this.Callback.OnTouchBegin(x, y);
        }

        public virtual bool OnTouchMove(double x, double y)
        {
            if (this.Callback == null)
                return false;
            return this.Callback.OnTouchMove(x, y);
        }

        public virtual bool OnTouchEnd(double x, double y)
        {
            if (this.Callback != null)
            {
                // Only the right and bottom edges are checked: with Width 200, x 250 reports (-1,
                // -1), while x -5 passes through unchanged; other platforms always get the raw
                // values.
                if (((Device.RuntimePlatform == "iOS"
                    || Device.RuntimePlatform == "Android")
                    && (y > this.Height || x > this.Width)))
                {
                      return this.Callback.OnTouchEnd(-1.0, -1.0);
                }

                return this.Callback.OnTouchEnd(x, y);
            }

            return false;
        }

        public virtual bool OnTap(double x, double y)
        {
            if (this.Callback == null)
                return false;
            return this.Callback.OnTap(x, y);
        }

        public virtual bool OnTouchHold(double x, double y)
        {
            if (this.Callback == null)
                return false;
            return this.Callback.OnTouchHold(x, y);
        }

        public virtual void OnTouchCancel()
        {
            if (this.Callback == null)
                return;
            this.Callback.OnTouchCancel();
        }
        
        /// <summary>
        /// An abstract class despite the interface-style name; subclasses must implement begin,
        /// move, end and cancel, while tap and hold default to returning false.
        /// </summary>
        public abstract class IOnTouchCallback
        {
            public virtual bool OnTap(double x, double y) => false;

            public virtual bool OnTouchHold(double x, double y) => false;

            public abstract bool OnTouchBegin(double x, double y);

            public abstract bool OnTouchMove(double x, double y);

            public abstract bool OnTouchEnd(double x, double y);

            public abstract void OnTouchCancel();
        }
    }
}
