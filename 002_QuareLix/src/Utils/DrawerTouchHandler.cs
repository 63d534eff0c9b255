/*
 * Turns horizontal drags into drawer movement on an MOMasterDetailPage. OnTouchBegin decides
 * whether a gesture may start and records the down point. OnTouchMove moves the drawer by the
 * horizontal offset from that point and keeps the last few positions. OnTouchEnd passes them to
 * SettleDrawer, which opens or closes the drawer by fling, total distance or current drawer
 * position. Cleanup resets the gesture after each end or cancel, and until then a new begin is
 * refused.
 */
namespace QuareLix.Utils
{
    using QuareLix.Utils.Interfaces;
    using QuareLix.View.MOTemplates;
    using System;
    using System.Collections.Generic;
    using Xamarin.Forms;

    public sealed class DrawerTouchHandler : ITouchHandler
    {
        private const float DRAWER_DRAG_SCREEN_EDGE_TRESHOLD = 15;
        private const float DRAWER_DRAG_REQUIRED_DIFF_FOR_FLING = 8;
        private const float DRAWER_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE = 30;
        private const int PREV_MOVEMENT_POSITIONS_TO_KEEP = 3;
        private const int DRAWER_DEFAULT_TOUCH_SLOP = 10;

        private MOMasterDetailPage _masterDetail;
        private Point? _pointerDownPos;
        private Queue<Point> _prevPositions;
        private bool _touchAccepted;
        private bool _draggingDrawer;
        private double _navbarHeight;

        public DrawerTouchHandler(MOMasterDetailPage page)
        {
            _masterDetail = page;
            _prevPositions = new Queue<Point>(PREV_MOVEMENT_POSITIONS_TO_KEEP);
            _navbarHeight = Common.GetResources<double>("NavBarHeight");
        }

        public bool IsEnabled { get; set; } = true;

        public bool IsDragging => _draggingDrawer;

        public bool OnTouchBegin(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            App.ResetCounter();

            // Sources other than Master can start a gesture only while the page allows the drawer
            // to be opened.
            if (touchSource != DrawerTouchSource.Master && !_masterDetail.IsDrawerOpenable) return false;

            // Detail touches must fall between the navigation bar height and y 420, and also
            // within 15 of the left edge as checked below. Other sources are accepted at any
            // point.
            if (!CanAcceptSourceAnywhere(touchSource))
            {
                if (p.Y < _navbarHeight ||p.Y > 420)
                {
                    return false;
                }
            }

            // While the drawer is open, Detail touches are ignored.
            if (_masterDetail.IsMasterPresented && !CanSourceBeUsedWhenDrawerIsOpened(touchSource)) return false;
            if (_pointerDownPos.HasValue || _draggingDrawer) return false;

            _pointerDownPos = p;

            if (p.X < DRAWER_DRAG_SCREEN_EDGE_TRESHOLD || CanAcceptSourceAnywhere(touchSource))
            {
                _touchAccepted = true;
                // Non-Master sources start dragging at once. A Master touch waits until
                // TryToAcceptTheTouch or OnTouchMove sees a qualifying movement.
                _draggingDrawer |= touchSource != DrawerTouchSource.Master;
                // The queue is cleared only here on an accepted begin, not in Cleanup.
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
            if (_masterDetail.IsMasterPresented && !CanSourceBeUsedWhenDrawerIsOpened(touchSource)) return false;

            if (!_touchAccepted || !_pointerDownPos.HasValue) return false;  // ignore - OnTouchBegin was  not called in previous event
            if (!_draggingDrawer && !IsAcceptableMovement(p)) return false;  // ignore - drag has not been acknowledged

            _draggingDrawer = true;

            // Example: with the down point at x 5, the touch now at x 65 and a BaseMasterPosition
            // of -250, the drawer is dragged to -190.
            double movement = p.X - _pointerDownPos.Value.X + _masterDetail.BaseMasterPosition;
            _masterDetail.DragDrawerTo(movement);

            // Keeps at most three positions and drops the oldest, so SettleDrawer compares the end
            // point with a position a few moves back.
            if (_prevPositions.Count >= PREV_MOVEMENT_POSITIONS_TO_KEEP) _prevPositions.Dequeue();
            _prevPositions.Enqueue(p);

            return true;
        }

        public bool OnTouchHold(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            return false;
        }

        public bool OnTouchEnd(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (_masterDetail.IsMasterPresented && !CanSourceBeUsedWhenDrawerIsOpened(touchSource)) return false;

            // A gesture that never became a drag only resets and reports false.
            if (!_pointerDownPos.HasValue || !_draggingDrawer)
            {
                Cleanup();
                return false;
            }
            
            var invokeMasterDetailClick = SettleDrawer(p, touchSource);

            Cleanup();

            return invokeMasterDetailClick;
        }

        public bool TryToAcceptTheTouch(Point p)
        {
            if (_draggingDrawer) return true;
            if (_touchAccepted && IsAcceptableMovement(p)) return _draggingDrawer = true;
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

        private int _touchSlop = DRAWER_DEFAULT_TOUCH_SLOP;

        /// <summary>
        /// The same test as in the detail handler: horizontal distance at least the slop and larger
        /// than the vertical distance, after which the page's CanDragDrawerTo decides.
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
            _draggingDrawer = false;
            _touchAccepted = false;
        }

        /// <summary>
        /// Returns true when a fling or a swipe settled the drawer, and false when it fell back to
        /// the position rules. Fling example: queued x 100, 110 and 118 with an end x of 130
        /// compares 130 with 100. The difference of 30 is above 8, so the drawer opens. Swipe
        /// example: queued x 100, 102 and 104 with an end x of 106 and a down point at 60. The
        /// difference is only 6, but the distance of 46 is above 30, and since 106 &lt; 120 the
        /// drawer closes.
        /// </summary>
        private bool SettleDrawer(Point endPoint, DrawerTouchSource touchSource)
        {
            Point prevAveragedPos = _prevPositions.Count > 0 ? _prevPositions.Dequeue() : endPoint;
            double distanceXDiff = endPoint.X - prevAveragedPos.X;

            double distanceX = _pointerDownPos.HasValue
                ? endPoint.X - _pointerDownPos.Value.X
                : 0;

            if (Math.Abs(distanceXDiff) > DRAWER_DRAG_REQUIRED_DIFF_FOR_FLING)
            {
                if (distanceXDiff > 0)
                {
                    _masterDetail.ShowMaster();
                }
                else
                {
                    _masterDetail.HideMaster();
                }

                return true;
            }
            else if (Math.Abs(distanceX) > DRAWER_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE)
            {
                if (endPoint.X >= 120)
                {
                    _masterDetail.ShowMaster();
                }
                else
                {
                    _masterDetail.HideMaster();
                }

                return true;
            }

            // When neither threshold was reached, an overlay tap closes the drawer. Otherwise the
            // drawer opens when CurrentMasterPosition is above -120 and closes at or below it.
            if (touchSource == DrawerTouchSource.DetailOverlay)
            {
                _masterDetail.HideMaster();
            }
            else if (_masterDetail.CurrentMasterPosition > -120)
            {
                _masterDetail.ShowMaster();
            }
            else
            {
                _masterDetail.HideMaster();
            }
            return false;
        }

        //acceptable source are where available
        private bool CanAcceptSourceAnywhere(DrawerTouchSource source)
        {
            return source != DrawerTouchSource.Detail;
        }

        private bool CanSourceBeUsedWhenDrawerIsOpened(DrawerTouchSource source)
        {
            return source != DrawerTouchSource.Detail;
        }
    }
}
