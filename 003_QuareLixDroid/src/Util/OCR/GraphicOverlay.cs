/*
 * Android view that draws outlines and text for recognized TextBlocks on top of a camera preview.
 * Graphics live in a set guarded by a lock, and each change posts an invalidation so that OnDraw
 * runs again. OnDraw works out scale factors by dividing the canvas size by the preview size given
 * to SetCameraInfo. Each Graphic then maps its boxes through those factors. GetGraphicAtLocation
 * converts screen coordinates to coordinates inside the view and hit-tests each graphic.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Gms.Vision.Texts;
using Android.Util;
using Android.Views;

namespace QuareLix.Droid.Util.OCR
{
    using View = Android.Views.View;

    public class GraphicOverlay : View
    {
        int _previewWidth;
        int _previewHeight;
        /// <summary>
        /// Guards _graphics and the preview size, which the public methods change and OnDraw reads;
        /// they call PostInvalidate, which unlike Invalidate may be used from any thread.
        /// </summary>
        readonly object _lock = new object();
        /// <summary>
        /// Both factors stay at 1.0 until an OnDraw with a nonzero preview size; after that they
        /// map preview pixels to canvas pixels.
        /// </summary>
        float _widthScaleFactor = 1.0f;
        float _heightScaleFactor = 1.0f;
        /// <summary>
        /// Adding the same Graphic twice keeps one entry, and set order is not defined, so the
        /// "first" match in GetGraphicAtLocation is whichever the set yields first.
        /// </summary>
        readonly HashSet<Graphic> _graphics = new HashSet<Graphic>();
        public GraphicOverlay(Context context, IAttributeSet attrs) : base(context, attrs) { }

        // Removes all text graphics from the overlay.
        public void Clear()
        {
            lock (_lock)
            {
                _graphics.Clear();
            }
            PostInvalidate();
        }

        // Adds a graphic to the overlay.
        public void Add(Graphic graphic)
        {
            lock (_lock)
            {
                _graphics.Add(graphic);
            }
            PostInvalidate();
        }

        // Removes a graphic from the overlay.
        public void Remove(Graphic graphic)
        {
            lock (_lock)
            {
                _graphics.Remove(graphic);
            }
            PostInvalidate();
        }
        /// <summary>
        /// Return the first graphic that contains a position on the screen
        /// </summary>
        public Graphic GetGraphicAtLocation(float rawX, float rawY)
        {
            lock (_lock)
            {
                // GetLocationOnScreen gives the view's top-left corner on screen, and subtracting
                // it makes the point local: for a view at (0, 200), raw (50, 300) becomes (50,
                // 100).
                var location = new int[2];
                GetLocationOnScreen(location);

                foreach (var graphic in _graphics)
                {
                    if (graphic.Contains(rawX - location[0], rawY - location[1]))
                        return graphic;
                }
                return null;
            }
            
        }

        // Sets the camera attributes for size and facing direction, which informs how to transform image coordinates later.
        public void SetCameraInfo(int previewWidth, int previewHeight)
        {
            lock (_lock)
            {
                _previewWidth = previewWidth;
                _previewHeight = previewHeight;
            }
            PostInvalidate();
        }


        // Draws the overlay with its associated graphic objects.
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            lock (_lock)
            {
                // A zero width or height keeps the previous factors and avoids dividing by zero;
                // for example, a 1080x1920 canvas over a 720x1280 preview gives 1.5 for both.
                if (_previewWidth != 0 && _previewHeight != 0)
                {
                    _widthScaleFactor = (float)canvas.Width / _previewWidth;
                    _heightScaleFactor = (float)canvas.Height / _previewHeight;
                }

                foreach (var graphic in _graphics)
                {
                    graphic.Draw(canvas);
                }
            }
        }


        public class Graphic
        {
            readonly GraphicOverlay _overlay;
            /// <summary>
            /// Static, so every Graphic shares these two paints, and the first constructor to run
            /// creates them.
            /// </summary>
            static Paint _rectPaint;
            static Paint _textPaint;
            TextBlock _text;
            int _id;
            public Graphic(GraphicOverlay overlay, TextBlock text)
            {
                _overlay = overlay;
                _text = text;

                if (_rectPaint == null)
                {
                    _rectPaint = new Paint
                    {
                        Color = Color.White
                    };
                    _rectPaint.SetStyle(Paint.Style.Stroke);
                    _rectPaint.StrokeWidth = 4.0f;
                }

                if (_textPaint == null)
                {
                    _textPaint = new Paint
                    {
                        Color = Color.White,
                        TextSize = 54.0f
                    };
                }

                // Requests a redraw of the overlay even though the graphic only appears after Add
                // puts it in the set.
                PostInvalidate();
            }

            public void Draw(Canvas canvas)
            {
                var text = _text;
                if (text == null)
                {
                    return;
                }

                // Each edge is only scaled, with no offset or mirroring: a left edge of 100 with
                // factor 1.5 becomes 150.
                var rect = new RectF(text.BoundingBox);
                rect.Left = TranslateX(rect.Left);
                rect.Top = TranslateY(rect.Top);
                rect.Right = TranslateX(rect.Right);
                rect.Bottom = TranslateY(rect.Bottom);
                canvas.DrawRect(rect, _rectPaint);

                foreach (var currentText in text.Components)
                {
                    var left = TranslateX(currentText.BoundingBox.Left);
                    var bottom = TranslateY(currentText.BoundingBox.Bottom);
                    // Each component's text is drawn with its baseline at the component's scaled
                    // bottom-left corner.
                    canvas.DrawText(currentText.Value, left, bottom, _textPaint);
                }

            }

            public bool Contains(float x, float y)
            {
                var text = _text;
                if (text == null)
                {
                    return false;
                }

                var rect = new RectF(text.BoundingBox);
                rect.Left = TranslateX(rect.Left);
                rect.Top = TranslateY(rect.Top);
                rect.Right = TranslateX(rect.Right);
                rect.Bottom = TranslateY(rect.Bottom);
                // The comparisons are strict, so a point exactly on an edge is outside; the
                // factors are those from the most recent OnDraw.
                return (rect.Left < x && rect.Right > x && rect.Top < y && rect.Bottom > y);
            }

            public float ScaleX(float horizontal)
            {
                return horizontal * _overlay._widthScaleFactor;
            }

            public float ScaleY(float vertical)
            {
                return vertical * _overlay._heightScaleFactor;
            }

            public float TranslateX(float x)
            {
                return ScaleX(x);
            }

            public float TranslateY(float y)
            {
                return ScaleY(y);
            }

            public void PostInvalidate()
            {
                _overlay.PostInvalidate();
            }
        }
    }
}
