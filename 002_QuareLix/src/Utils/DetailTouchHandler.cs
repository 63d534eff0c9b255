/*
 * Handles gestures on the detail page of an MOMasterDetailPage. It reacts only to
 * DrawerTouchSource.Detail, and only while the detail is touch-sensitive and the master is hidden.
 * A gesture starts in OnTouchBegin, which records the down point. It ends in OnTouchEnd or
 * CancelAndCleanupEvent, and both reset the shared state through Cleanup. Holds are forwarded to
 * the current detail model, and TryToAcceptTheTouch reports whether a drag is under way.
 */
namespace QuareLix.Utils
{
    using QuareLix.Utils.Interfaces;
    using QuareLix.View.MOTemplates;
    using System;
    using System.Collections.Generic;
    using Xamarin.Forms;

    public sealed class DetailTouchHandler : ITouchHandler
    {
        private const int PREV_MOVEMENT_POSITIONS_TO_KEEP = 3;
        private const int DEFAULT_TOUCH_SLOP = 10;

        private MOMasterDetailPage _masterDetail;
        private Point? _pointerDownPos;
        private Queue<Point> _prevPositions;
        private bool _touchAccepted;
        private bool _dragging;
        private double _navBarHeight;

        public DetailTouchHandler(MOMasterDetailPage page)
        {
            _masterDetail = page;
            _prevPositions = new Queue<Point>(PREV_MOVEMENT_POSITIONS_TO_KEEP);
            _navBarHeight = Common.GetResources<double>("NavBarHeight");
        }

        public bool IsEnabled { get; set; } = true;

        public bool IsDragging => _dragging;

        public bool OnTouchBegin(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            App.ResetCounter();

            if (touchSource != DrawerTouchSource.Detail  || !_masterDetail.IsDetailTouchSensitive || _masterDetail.IsMasterPresented) return false;

            if (!CanAcceptSourceAnywhere(touchSource))
            {
                if (p.Y < _navBarHeight) // klikniecie menu
                {
                    return false;
                }
            }

            // A begin that arrives while a gesture is still recorded is refused, so an OnTouchEnd
            // or a cancel must come before the next gesture.
            if (_pointerDownPos.HasValue || _dragging) return false; // should never happen

            _pointerDownPos = p;

            // A Detail source is accepted anywhere. Because it is not Master, the drag flag is set
            // at once, so every move after an accepted begin reports true without a slop check.
            if (CanAcceptSourceAnywhere(touchSource))
            {
                _touchAccepted = true;
                _dragging |= touchSource != DrawerTouchSource.Master;
                _prevPositions.Clear();

                return true;
            }
            else
            {
                Cleanup();
                return false;
            }
        }

        public bool OnTouchMove(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (_masterDetail.IsMasterPresented || touchSource != DrawerTouchSource.Detail) return false;
            if (!_pointerDownPos.HasValue) return false;  // ignore - OnTouchBegin was  not called in previous event
            if (!_dragging) return false;  // ignore - drag has not been acknowledged

            _dragging = true;

            return true;
        }

        public bool OnTouchHold(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            App.ResetCounter();

            if (touchSource != DrawerTouchSource.Detail || !_masterDetail.IsDetailTouchSensitive || _masterDetail.IsMasterPresented) return false;

            _masterDetail.CurrentDetailModel?.TouchHold(p);

            return true;
        }

        public bool OnTouchEnd(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (_masterDetail.IsMasterPresented || touchSource != DrawerTouchSource.Detail) return false;

            // Read before Cleanup clears it, so the result tells whether the gesture that just
            // ended had been a drag.
            bool wasDragging = _dragging;

            Cleanup();

            return wasDragging;
        }

        /// <summary>
        /// Returns true while dragging. Otherwise, for an accepted touch, it promotes the touch to
        /// a drag once the movement qualifies.
        /// </summary>
        public bool TryToAcceptTheTouch(Point p)
        {
            if (_dragging) return true;
            if (_touchAccepted && IsAcceptableMovement(p)) return _dragging = true;
            return false;
        }

        public void CancelAndCleanupEvent()
        {
            Cleanup();
        }


        public void SetTouchSlop(int touchSlop)
        {
            _touchSlop = touchSlop;
        }

        private int _touchSlop = DEFAULT_TOUCH_SLOP;

        /// <summary>
        /// A move qualifies when its horizontal distance from the down point is at least the slop
        /// and larger than the vertical distance, and the page allows the drawer at that offset.
        /// For example, down at (100,200) and now at (115,205) gives 15 ≥ 10 and 15 &gt; 5, so
        /// CanDragDrawerTo(15 + BaseMasterPosition) decides.
        /// </summary>
        private bool IsAcceptableMovement(Point p)
        {
            double distanceX = Math.Abs(p.X - _pointerDownPos.Value.X);
            double distanceY = Math.Abs(p.Y - _pointerDownPos.Value.Y);

            if (distanceX >= _touchSlop && distanceX > distanceY)
            {
                return _masterDetail.CanDragDrawerTo(p.X - _pointerDownPos.Value.X + _masterDetail.BaseMasterPosition);
            }
            else
            {
                return false;
            }
        }

        private void Cleanup()
        {
            _pointerDownPos = null;
            _dragging = false;
            _touchAccepted = false;
        }

        //acceptable source are where available
        private bool CanAcceptSourceAnywhere(DrawerTouchSource source)
        {
            return source == DrawerTouchSource.Detail;
        }
    }
}
