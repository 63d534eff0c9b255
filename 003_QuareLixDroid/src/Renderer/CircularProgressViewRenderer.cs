/*
 * Draws a CircularProgressView as an arc gauge straight onto the renderer's own canvas. It draws a
 * track arc from StartAngle to EndAngle and, on top of it, a progress arc proportional to Value /
 * MaxValue. OnMeasure stores the size that OnDraw fits the arc rectangle to. Any element property
 * change or size change calls Invalidate so the gauge is redrawn. A single Paint, made in
 * Initialize, is reused by every draw and has its color and stroke width changed on each pass.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Views;
using QuareLix.Controls;
using QuareLix.Droid.Impl;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.CircularProgressView), typeof(QuareLix.Droid.Renderer.CircularProgressViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    using View = Android.Views.View;
    public class CircularProgressViewRenderer : ViewRenderer<CircularProgressView, View>
    {
        /// <summary>
        /// This paint is shared by every arc drawn. Its color switches between track, foreground
        /// and empty colors within a single OnDraw.
        /// </summary>
        private Paint _paint;
        private float _width = 0f;
        private float _height = 0f;
        /// <summary>
        /// The starting value of 1 px is used only by Initialize. OnDraw overwrites it from
        /// StrokeThickness before each draw.
        /// </summary>
        private float _strokeWidth = 1f;

        private RectF _rectF = new RectF();

        public CircularProgressViewRenderer(Context context) : base(context) { }

        protected override void OnElementChanged
            (ElementChangedEventArgs<CircularProgressView> e)
        {
            base.OnElementChanged(e);

            // Android view groups skip OnDraw by default. Without this call, the arcs would never
            // be drawn.
            SetWillNotDraw(false);

            if (Control == null)
            {
                var view = new View(Context);
                SetNativeControl(view);
            }

            Initialize();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Invalidate();
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            this.Invalidate();
        }

        private void Initialize()
        {
            _paint = new Paint()
            {
                Color = Element.ForegroundColor.ToAndroid(),
                AntiAlias = true,
                StrokeWidth = _strokeWidth
            };
            _paint.SetStyle(Paint.Style.Stroke);
            _paint.StrokeCap = Paint.Cap.Round;
        }

        /// <summary>
        /// Android arcs measure 0 degrees at 3 o'clock and go clockwise. Adding 270 moves 0 to 12
        /// o'clock, so an element StartAngle of 0 draws from 270, the top.
        /// </summary>
        private float StartAngle(float angle)
        {
            return 270 + angle;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // These are the sizes offered by the parent's measure specs. OnDraw fits the arc
            // rectangle to them.
            this._width = MeasureSpec.GetSize(widthMeasureSpec);
            this._height = MeasureSpec.GetSize(heightMeasureSpec);
        }

        private double DegreesToRadians(double degrees)
        {
            return (degrees * Math.PI) / 180;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // StrokeThickness is in device-independent units. For example, 4 at a density of 2.75
            // gives an 11 px stroke.
            _strokeWidth = (float)Element.StrokeThickness * Context.Resources.DisplayMetrics.Density;

            // The stroke is centered on the arc's path, so insetting by half the stroke keeps it
            // inside the view. For example, an 11 px stroke in a 200 x 200 view gives a rectangle
            // from 5.5 to 194.5.
            _rectF.Set(_strokeWidth / 2, _strokeWidth / 2, _width - _strokeWidth / 2, _height - _strokeWidth / 2);
            _paint.StrokeWidth = _strokeWidth;

            var startAngle = StartAngle((float)Element.StartAngle);
            // For example, StartAngle 0 and EndAngle 360 give a full-circle sweep of 360.
            var arcSweepAngle = (float)Element.EndAngle - (float)Element.StartAngle;
            // For example, Value 25 of MaxValue 100 on a 360-degree track sweeps 90 degrees. This
            // is computed before the MaxValue check, but it is only drawn when MaxValue is above
            // zero.
            var progressSweepAngle = ((float)Element.Value / (float)Element.MaxValue) * arcSweepAngle;

            if ((float)Element.MaxValue > 0)
            {
                _paint.Color = Element.TrackColor.ToAndroid();
                canvas.DrawArc(_rectF, startAngle, arcSweepAngle, false, _paint);

                // A zero or negative Value leaves only the track visible.
                if ((float)Element.Value > 0)
                {
                    _paint.Color = Element.ForegroundColor.ToAndroid();
                    canvas.DrawArc(_rectF, startAngle, progressSweepAngle, false, _paint);
                }
            }
            // Default track state when value/maxvalue isn't set yet
            else
            {
                // Set background arc color
                _paint.Color = Element.TrackColor.ToAndroid();
                canvas.DrawArc(_rectF, startAngle, arcSweepAngle, false, _paint);

                // Use a slightly smaller arc for the "virtual track" that's placed 
                // in between the foreground and background arcs.
                _paint.StrokeWidth -= 6;
                _rectF.Set(_strokeWidth / 2, _strokeWidth / 2, _width - _strokeWidth / 2, _height - _strokeWidth / 2);
                _paint.Color = Element.EmptyColor.ToAndroid();
                // The narrower stroke is centered on the same path as the track, so a 3 px band of
                // TrackColor stays visible on each side of the EmptyColor arc.
                canvas.DrawArc(_rectF, startAngle, arcSweepAngle, false, _paint);

                // Reset arc size and foreground arc which doesn't need to appear
                _paint.StrokeWidth += 6;
                _rectF.Set(_strokeWidth / 2, _strokeWidth / 2, _width - _strokeWidth / 2, _height - _strokeWidth / 2);
            }
        }
    }
}
