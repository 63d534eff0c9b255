using System;
using System.Collections.Generic;
using Xamarin.Forms;
using QuareLix.Utils;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    /// <summary>
    /// A view that aligns its children horizontally and vertically in rows, wrapping when necessary.
    /// </summary>
    public class WrapLayout : Layout<View>
    {
        /// <summary>
        /// The anchor value for a view to scale
        /// </summary>
        private const double ANCHOR = 0.5;

        /// <summary>
        /// Scale overshoot used by the pop-in animation in OnAdded before settling back to SCALE_1.
        /// </summary>
        private const double SCALE_11 = 1.1;

        private const double SCALE_8 = 0.8;

        private const double SCALE_1 = 1;

        private const uint LENGTH_200 = 200;

        private const uint LENGTH_125 = 125;

        private const uint LENGTH_50 = 50;

        private const int DELAY_TIME = 50;
        /// <summary>
        /// Used for dragging layout
        /// </summary>
        View _dragView;
        /// <summary>
        /// Used for dragging layout
        /// </summary>
        Rectangle _dragPlaceholderRect;

        /// <summary>
        /// The spacing property.
        /// </summary>
        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create("Spacing", typeof(double), typeof(WrapLayout), 0d);

        /// <summary>
        /// Gets or sets the spacing.
        /// </summary>
        /// <value>The spacing.</value>
        public double Spacing
        {
            get
            {
                return (double)GetValue(SpacingProperty);
            }
            set
            {
                SetValue(SpacingProperty, value);
            }
        }

        /// <summary>
        /// The is layout animation enabled property.
        /// </summary>
        public static readonly BindableProperty IsLayoutAnimationEnabledProperty =
            BindableProperty.Create("IsLayoutAnimationEnabled", typeof(bool), typeof(WrapLayout), true);

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="WrapLayout"/> is allow layout animation.
        /// </summary>
        /// <value><c>true</c> if is layout animation enabled; otherwise, <c>false</c>.</value>
        public bool IsLayoutAnimationEnabled
        {
            get
            {
                return (bool)GetValue(IsLayoutAnimationEnabledProperty);
            }
            set
            {
                SetValue(IsLayoutAnimationEnabledProperty, value);
            }
        }

        public WrapLayout()
        {
            _layoutCache = new Dictionary<View, SizeRequest>();
            _canUpdateLayout = true;
            HorizontalOptions = VerticalOptions = LayoutOptions.FillAndExpand;
        }

        #region private fields

        /// <summary>
        /// Data cache for child to reduce measuring.
        /// </summary>
        readonly Dictionary<View, SizeRequest> _layoutCache;
        /// <summary>
        /// False only while MoveChild reorders Children, so the remove and insert do not each
        /// trigger a relayout or an add animation.
        /// </summary>
        bool _canUpdateLayout;

        #endregion

        #region public APIs

        /// <summary>
        /// Prepare for dragging
        /// </summary>
        /// <param name="view">View.</param>
        public void StartDrag(View view)
        {
            _dragView = view;
            // The dragged view's current bounds serve as the first placeholder, so the other
            // children keep their places until DragMove supplies a new rectangle.
            _dragPlaceholderRect = view.Bounds;
        }


        /// <summary>
        /// Update placeholder rect when dragging
        /// </summary>
        /// <param name="placeholderRect">Placeholder rect.</param>
        public void DragMove(Rectangle placeholderRect)
        {
            _dragPlaceholderRect = placeholderRect;

            // Lays out at once with the new placeholder so the other tiles move aside while the
            // finger moves.
            Rearrange();
        }


        /// <summary>
        /// Tell list you're done dragging
        /// </summary>
        public void EndDrag()
        {
            _dragView = null;
            // Rectangle.Zero is empty, which turns off the placeholder test in NaiveLayout. The
            // next layout pass then packs every child normally, including the previously skipped
            // drag view.
            _dragPlaceholderRect = Rectangle.Zero;
        }

        /// <summary>
        /// Called when [child measure invalidated].
        /// Default implement will dirty the sub element position cache.
        /// </summary>
        protected override void OnChildMeasureInvalidated()
        {
            base.OnChildMeasureInvalidated();
            // Cached sizes are keyed by view and never expire on their own, so any child size
            // change must clear them all.
            _layoutCache.Clear();
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            double lastX, lastY;
            // Only the extents are used here; the row lists are discarded.
            NaiveLayout(widthConstraint, heightConstraint, out lastX, out lastY);
            return new SizeRequest(new Size(lastX, lastY));
        }

        public void RefreshLayout()
        {
            UpdateChildrenLayout();
        }

        public void Rearrange()
        {
            double width = Width;
            double height = Height;
            var xALign = Padding.Left;
            var yALign = Padding.Top;
            // Clamped so a layout smaller than its padding passes zero size rather than a negative
            // one.
            var w = Math.Max(0, width - Padding.HorizontalThickness);
            var h = Math.Max(0, height - Padding.VerticalThickness);

            LayoutChildren(xALign, yALign, w, h);
        }

        /// <summary>
        /// Moves the child.
        /// </summary>
        /// <param name="oldIndex">Old index.</param>
        /// <param name="newIndex">New index.</param>
        public void MoveChild(int oldIndex, int newIndex)
        {
            // Out-of-range or equal indexes are ignored silently instead of throwing.
            if (oldIndex < 0 || oldIndex > Children.Count - 1 || newIndex < 0 || newIndex > Children.Count - 1)
                return;

            if (oldIndex == newIndex)
                return;

            // Order matters: the flag must be false before Remove and true again before
            // RefreshLayout. Otherwise LayoutChildren returns early and the move never shows.
            _canUpdateLayout = false;
            View temp = Children[oldIndex];
            Children.Remove(temp);
            Children.Insert(newIndex, temp);

            _canUpdateLayout = true;
            RefreshLayout();
        }

        protected override bool ShouldInvalidateOnChildAdded(View child)
        {
            return _canUpdateLayout;
        }

        protected override bool ShouldInvalidateOnChildRemoved(View child)
        {
            return _canUpdateLayout;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (!_canUpdateLayout)
                return;

            double lastX;
            double lastY;
            foreach (var list in NaiveLayout(width, height, out lastX, out lastY))
            {
                var spacing = Spacing;
                foreach (var item in list)
                {
                    var child = item.Item1;
                    var oldLayout = child.Bounds;
                    var newLayout = item.Item2;
                    // The whole grid is shifted right by one Spacing, in addition to the padding
                    // offset x.
                    newLayout = new Rectangle(newLayout.X + x + spacing,
                                                      newLayout.Y + y,
                                                      newLayout.Width,
                                                      newLayout.Height);
                    if (oldLayout != newLayout)
                    {
                        // Views that have never been laid out (empty bounds) are placed directly,
                        // so new tiles do not slide in from the origin.
                        if (oldLayout.IsEmpty || !(bool)MOSetting.Animation || !IsLayoutAnimationEnabled)
                        {
                            LayoutChildIntoBoundingRegion(child, newLayout);
                        }
                        else
                        {
                            child.LayoutTo(newLayout, LENGTH_200, Easing.SinOut);
                        }
                    }
                }
            }
        }

        protected override void OnAdded(View view)
        {
            // Starts the view at zero scale about its centre so the animation below grows it from
            // nothing. This is skipped during MoveChild so reordered tiles do not re-pop.
            if ((bool)MOSetting.Animation && _canUpdateLayout)
            {
                view.AnchorX = ANCHOR;
                view.AnchorY = ANCHOR;
                view.Scale = 0;
            }

            base.OnAdded(view);

            if ((bool)MOSetting.Animation && _canUpdateLayout)
            {
                // Two scale animations are started back to back on the same view: an overshoot to
                // 1.1, then a spring back to 1.
                view.MoScaleTo(SCALE_11, LENGTH_200, Easing.SinIn);
                view.MoScaleTo(SCALE_1, LENGTH_200, Easing.SpringOut);
            }
        }

        /// <summary>
        /// Navivelayout which arrange children in row major order. If there're not enough space to put child in row, put it in new line.
        /// </summary>
        /// <returns>List of list. Parent represents each line and child represents child in the line.</returns>
        /// <param name="width">Available Width.</param>
        /// <param name="height">Available Height.</param>
        /// <param name="lastX">Normally, this is the real request width of self.</param>
        /// <param name="lastY">Normally, this is the real request height of self.</param>
        List<List<Tuple<View, Rectangle>>> NaiveLayout(double width, double height, out double lastX, out double lastY)
        {
            double x = 0;
            double y = 0;
            double w = width;
            double h = 0;
            lastX = 0;
            lastY = 0;
            var result = new List<List<Tuple<View, Rectangle>>>();
            var row = new List<Tuple<View, Rectangle>>();
            for (int i = 0; i < Children.Count; i++)
            {
                var child = Children[i];
                // The dragged view takes no slot, so the remaining tiles close up around the
                // placeholder.
                if (child == _dragView)
                    continue;

                child.AnchorX = ANCHOR;
                child.AnchorY = ANCHOR;

                SizeRequest size;
                if (!_layoutCache.TryGetValue(child, out size))
                {
                    // Measured with unbounded constraints, so each tile reports its natural size
                    // regardless of the available width.
                    _layoutCache[child] = size = child.Measure(double.PositiveInfinity, double.PositiveInfinity);
                }
                // Spacing is added after every child, so a row of three 100-wide tiles with
                // Spacing 10 needs 330, not 320.
                var childWidth = size.Request.Width + Spacing;
                var childHeight = size.Request.Height + Spacing;
                // The first child never wraps when x is 0, unless it alone is wider than w; then
                // it gets its own row.
                if (x + childWidth > w)
                {
                    x = 0;
                    // Only advances by the height of the previous row. A zero-height row leaves y
                    // unchanged.
                    y += h;
                    if (row.Count > 0)
                    {
                        result.Add(row);
                        row = new List<Tuple<View, Rectangle>>();
                    }
                }

                var childBounds = new Rectangle(x, y, size.Request.Width, size.Request.Height);

                if (!_dragPlaceholderRect.IsEmpty && _dragPlaceholderRect.IntersectsWith(childBounds))
                {
                    // A child overlapping the placeholder jumps to its right edge, opening a gap
                    // the size of the dragged tile.
                    x = _dragPlaceholderRect.Right + Spacing;

                    // The wrap here does not close the current row list, so the moved child stays
                    // grouped with the row it left.
                    if (x + childWidth > w)
                    {
                        x = 0;
                        y += h;
                    }

                    childBounds = new Rectangle(x, y, size.Request.Width, size.Request.Height);
                }

                row.Add(new Tuple<View, Rectangle>(child, childBounds));
                // Includes trailing Spacing, so the measured width is one Spacing wider than the
                // last tile edge.
                lastX = Math.Max(lastX, x + childWidth);
                lastY = Math.Max(lastY, y + childHeight);
                h = Math.Max(h, childHeight);
                x += childWidth;
            }

            // The final row is always added, so an empty layout returns one empty row.
            result.Add(row);

            return result;
        }

        #endregion
    }
}
