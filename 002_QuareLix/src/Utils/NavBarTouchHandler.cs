/*
 * Lets the user drag the main page's navigation bar vertically to show or hide its bottom content.
 * OnTouchBegin accepts a touch only inside a band around the bar, or inside a band at the page
 * bottom when the content is already shown. OnTouchMove or TryToAcceptTheTouch turns that touch
 * into a drag once the movement is mostly vertical and past the touch slop. OnTouchEnd then
 * settles the layout open or closed. _pointerDownPos, _touchAccepted, _draggingBar and the
 * recent-position queue carry the gesture between these calls.
 */
using System;
using System.Collections.Generic;
using QuareLix.Utils.Interfaces;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace QuareLix.Utils
{
    public sealed class NavBarTouchHandler : ITouchHandler
    {
        /// <summary>
        /// Null unless the master-detail's Detail is an MONavigationPage whose current page is an
        /// MOMainPage.
        /// </summary>
        public MOMainPage DetailPage => (_masterDetail?.Detail as MONavigationPage)?.CurrentPage as MOMainPage;

        public const double MIN_SIZE_ON_BOTTOM = 36;
        /// <summary>
        /// This is the minimum distance, in Point units, between the end point and the oldest kept
        /// position for the release to count as a fling.
        /// </summary>
        private const float BAR_DRAG_REQUIRED_DIFF_FOR_FLING = 8;
        /// <summary>
        /// Once the total drag from the down point exceeds this, the end position decides the
        /// outcome.
        /// </summary>
        private const float BAR_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE = 30;
        private const int PREV_MOVEMENT_POSITIONS_TO_KEEP = 3;
        private const int DRAWER_DEFAULT_TOUCH_SLOP = 10;

        private Point? _pointerDownPos;
        private bool _draggingBar;
        private bool _touchAccepted;
        /// <summary>
        /// Holds at most the last three move points. SettleDrawer compares the end point with the
        /// oldest of them.
        /// </summary>
        private readonly Queue<Point> _prevPositions;

        private readonly double _navbarHeight;
        private double _additionalMarginPerPlatform;

        private int _touchSlop = DRAWER_DEFAULT_TOUCH_SLOP;

        public bool IsEnabled { get; set; } = true;

        public bool IsDragging => _draggingBar;
        private readonly MOMasterDetailPage _masterDetail;
        
        public NavBarTouchHandler(MOMasterDetailPage page)
        {
            _masterDetail = page;
            _prevPositions =
                new Queue<Point>(
                    PREV_MOVEMENT_POSITIONS_TO_KEEP); 
            if (Device.RuntimePlatform == Device.iOS)
            {
                _additionalMarginPerPlatform = MOMainPage.IOS_TOP_PADDING;
            }
            else
            {
                _additionalMarginPerPlatform = 0;
            }
            // The iOS top padding is included so the hit band lines up with where the bar is
            // drawn.
            _navbarHeight = Common.GetResources<double>("NavBarHeight") + _additionalMarginPerPlatform;
        }

        #region ITouchHandler Methodss

        public void CancelAndCleanupEvent()
        {
            Cleanup();
        }

        public bool OnTouchBegin(Point point, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (touchSource != DrawerTouchSource.Detail || !_masterDetail.IsDrawerOpenable ||
                _masterDetail.IsMasterPresented)
            {
                return false;
            }

			if (DetailPage == null)
				return false;
            
            // A gesture is already being tracked, so a second begin is refused.
            if (_pointerDownPos != null || _draggingBar)
            {
                return false;
            }

            // The down point is stored before hit-testing, and on a miss the Cleanup below clears
            // it again.
            _pointerDownPos = point;

            // With the content hidden, the touch must fall strictly between navbarHeight minus 23
            // and navbarHeight plus 30. If NavBarHeight resolves to 50, that is 27 to 80.
            var accTouchSlopNavBarTop = _navbarHeight + 30.0;
            var accTouchSlopNavBarBottom = _navbarHeight - 23.0;
            var accTouchSlopBottomContentBottom = DetailPage.Height;
            // With the content shown, the band is the bottom 56 units of the page: 20 plus
            // MIN_SIZE_ON_BOTTOM.
            var accTouchSlopBottomContentTop = DetailPage.Height - 20.0 - MIN_SIZE_ON_BOTTOM;

            if (Device.RuntimePlatform == Device.iOS)
            {
                var insets = ((Xamarin.Forms.Page)_masterDetail).On<iOS>().SafeAreaInsets();
                // Only the upper bound moves, by the safe-area top inset minus 20. An inset of 44
                // widens the band by 24.
                accTouchSlopNavBarTop += insets.Top - 20.0;
            }

            if ((point.Y < accTouchSlopNavBarTop && point.Y > accTouchSlopNavBarBottom &&
                 !DetailPage.IsBottomContentPresented) || (point.Y < accTouchSlopBottomContentBottom &&
                                                           point.Y > accTouchSlopBottomContentTop &&
                                                           DetailPage.IsBottomContentPresented))
            {
                _touchAccepted = true;
                // Positions left from an earlier gesture are dropped here, because Cleanup does
                // not clear the queue.
                _prevPositions.Clear();
                return true;
            }

            Cleanup();
            return false;
        }

        public bool OnTouchEnd(Point point, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (touchSource != DrawerTouchSource.Detail)
            {
                return false;
            }
            // A tap, or a touch that never became a drag, is reset and not claimed.
            if (_pointerDownPos == null || !_draggingBar)
            {
                Cleanup();
                return false;
            }

            var result = SettleDrawer(point);
            Cleanup();
            return result;
        }

        public bool OnTouchMove(Point point, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            if (touchSource != DrawerTouchSource.Detail)
            {
                return false;
            }
            if (!_touchAccepted || _pointerDownPos == null)
            {
                return false;
            }    

            if (!_draggingBar)
            {
                // Until the slop test passes, moves are left for other handlers.
                if (!IsAcceptableMovement(point))
                {
                    return false;
                }

                _draggingBar = true;
            }

            // The offset is measured from the down point, not from the previous move, so
            // DragDrawerTo receives the total displacement each time.
            var diff = point.Y - _pointerDownPos.Value.Y;
            DetailPage.DragDrawerTo(diff);
            // Dequeuing before enqueuing keeps the queue at three points.
            if (_prevPositions.Count >= PREV_MOVEMENT_POSITIONS_TO_KEEP)
            {
                _prevPositions.Dequeue();
            }
            _prevPositions.Enqueue(point);

            return true;
        }

        public void SetTouchSlop(int touchSlop)
        {
            _touchSlop = touchSlop;
        }

        #endregion

        #region Private Handling stuffs

        private void Cleanup()
        {
            _pointerDownPos = null;
            _draggingBar = false;
            _touchAccepted = false;
        }

        private bool SettleDrawer(Point endPoint)
        {
            // Dequeue returns the oldest kept point, so moveDiff spans up to three move events.
            // With no moves recorded, the end point is used and moveDiff is 0.
            var lastPoint = _prevPositions.Count > 0 ? _prevPositions.Dequeue() : endPoint;
            var moveDiff = endPoint.Y - lastPoint.Y;
            var touchDiff = _pointerDownPos != null ? endPoint.Y - _pointerDownPos.Value.Y : 0;

            // Trace: down at 60, moves to 70, 85 and 100, release at 104. The oldest kept point is
            // 70, so moveDiff is 34, which exceeds 8 and points downward, and the content is
            // shown.
            if (Math.Abs(moveDiff) > BAR_DRAG_REQUIRED_DIFF_FOR_FLING)
            {
                if (moveDiff > 0)
                {
                    DetailPage.ShowBottomContent();
                }
                else
                {
                    DetailPage.HideBottomContent();
                }
                return true;
            }

            // Trace: down at 60, moves to 71, 73 and 75, release at 77. moveDiff is 6 and
            // touchDiff is 17, which miss both thresholds, so the position fallback runs.
            if (Math.Abs(touchDiff) > BAR_TOTAL_DIST_REQUIRED_TO_TREAT_AS_SWIPE)
            {
                if (endPoint.Y >= (DetailPage.MainLayoutHeight / 2))
                {
                    DetailPage.ShowBottomContent();
                }
                else
                {
                    DetailPage.HideBottomContent();
                }
                return true;
            }

            //fallback, resolve by position
            if (DetailPage.CurrentMainLayoutPosition > DetailPage.MainLayoutHeight / 2)
            {
                DetailPage.ShowBottomContent();
            }
            else
            {
                DetailPage.HideBottomContent();
            }

            // Only the position fallback returns false, even though the layout has been settled.
            // The composite then offers the end event to the next handler.
            return false;
        }

        private bool IsAcceptableMovement(Point point)
        {
            if (_pointerDownPos == null)
            {
                return false;
            }

            var dx = Math.Abs(point.X - _pointerDownPos.Value.X);
            var dy = Math.Abs(point.Y - _pointerDownPos.Value.Y);

            // Movement must be vertical by at least the slop and larger than the horizontal
            // movement. With slop 10, dx 4 and dy 12 passes, but dx 15 and dy 12 does not. The
            // page then decides whether the target position is allowed.
            if (dy >= _touchSlop && dy > dx)
            {
                return DetailPage.CanDragNavBarTo(point.Y - _pointerDownPos.Value.Y + DetailPage.BaseMainLayoutPosition);
            }

            return false;
        }
        #endregion

        public bool TryToAcceptTheTouch(Point point)
        {
            if (_draggingBar)
            {
                return true;
            }

            if (_touchAccepted)
            {
                if (IsAcceptableMovement(point))
                {
                    // The assignment both starts the drag and returns true.
                    return _draggingBar = true;
                }
            }

            return false;
        }

        public bool OnTouchHold(Point point, DrawerTouchSource touchSource = DrawerTouchSource.Detail)
        {
            // Holds are never claimed, so the composite passes them on to the next handler.
            return false;
        }
    }
}
