/*
 * Maps a time fraction to eased progress with a cubic polynomial built from the Y values of two
 * control points. The constructor replaces a start point with X below 0 or Y above 1 by (0,0), and
 * such an end point by (1,1).
 */
namespace QuareLix.Utils
{
    using Xamarin.Forms;

    internal class CubicBezierInterpolator
    {
        private readonly Point _start, _end;

        private Point _a, _b, _c;

        public CubicBezierInterpolator(Point start, Point end)
        {
            if (start.X < 0 || start.Y > 1)
            {
                start.X = 0;
                start.Y = 0;
            }

            if (end.X < 0 || end.Y > 1)
            {
                end.X = 1;
                end.Y = 1;
            }

            _start = start;
            _end = end;
        }

        /// <summary>
        /// Example: a start Y of 0.1 and an end Y of 1 give c 0.3, b 2.4 and a -1.7, so time 0.5
        /// maps to 0.5375.
        /// </summary>
        public double GetInterpolation(double time)
        {
            _c.Y = 3.0 * _start.Y;
            _b.Y = 3.0 * (_end.Y - _start.Y) - _c.Y;
            _a.Y = 1.0 - _c.Y - _b.Y;

            return time * (_c.Y + time * (_b.Y + time * _a.Y));
        }
    }
}
