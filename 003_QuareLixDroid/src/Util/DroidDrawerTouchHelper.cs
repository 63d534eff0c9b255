/*
 * Turns Android MotionEvents into calls on the root page's touch handler, tagging each call with
 * MasterTouch. InterceptTouch begins a gesture on Down and claims the following events once the
 * handler reports dragging. Touch forwards moves and ends. Every point is converted by RawPoint
 * from raw screen pixels to scaled coordinates, with the stored status bar offset taken off Y.
 */
using Android.Content;
using Android.Views;
using QuareLix.Droid.Impl;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

namespace QuareLix.Droid.Util
{
    class DroidDrawerTouchHelper
    {
        public DrawerTouchSource MasterTouch { get; set; }
        
        double _statusbarOffset;

        public DroidDrawerTouchHelper(Context ctx, DrawerTouchSource master = DrawerTouchSource.None)
        {
            // The status bar offset is read once here, and RawPoint uses it for every later event.
            _statusbarOffset = DimenUtil.RetrieveStatusbarHeight(ctx);
            MasterTouch = master;

            // The touch slop is passed only if a root page already exists when this helper is
            // built.
            if (App.RootPage != null)
                App.RootPage.TouchHandler?.SetTouchSlop(ViewConfiguration.Get(ctx).ScaledTouchSlop);
        }

        /// <summary>
        /// Returns true for every action so the view keeps getting the gesture; Down does nothing
        /// here because InterceptTouch has already begun the gesture.
        /// </summary>
        public bool? Touch(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    App.RootPage?.TouchHandler?.OnTouchEnd(RawPoint(e), MasterTouch);
                    break;
                case MotionEventActions.Move:
                    App.RootPage?.TouchHandler?.OnTouchMove(RawPoint(e), MasterTouch);
                    break;
                case MotionEventActions.Down:
                    break;
            }
            return true;
        }

        public bool? DispatchTouch(MotionEvent e)
        {
            return null;
        }

        public bool? InterceptTouch(MotionEvent e)
        {
            var currentPoint = RawPoint(e);

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    App.RootPage?.TouchHandler?.OnTouchBegin(currentPoint, MasterTouch);
                    // Intercepts from Down only if the handler already reports dragging; with no
                    // root page or handler this is false.
                    return App.RootPage?.TouchHandler?.IsDragging ?? false;


                case MotionEventActions.Move:
                    // Until dragging starts, each move asks the handler whether to accept the
                    // touch; once dragging, every move is intercepted.
                    if (!(App.RootPage?.TouchHandler?.IsDragging ?? false))
                        return App.RootPage?.TouchHandler?.TryToAcceptTheTouch(currentPoint) ?? false;
                    return true;

                case MotionEventActions.Cancel:
                case MotionEventActions.Up:

                    // A gesture that ends without dragging is cleaned up in the handler, and the
                    // result is false so the event is not intercepted.
                    var isDragging = App.RootPage?.TouchHandler?.IsDragging ?? false;
                    if (!isDragging)
                    {
                        App.RootPage?.TouchHandler?.CancelAndCleanupEvent();
                    }

                    return isDragging;
            }

            // Actions not listed above, such as extra pointers, return null.
            return null;
        }

        /// <summary>
        /// The stored offset is subtracted from RawY before scaling, so the point is measured from
        /// below the status bar.
        /// </summary>
        Point RawPoint(MotionEvent e)
        {
            return new Point(DimenUtil.PxToScaled(Android.App.Application.Context, e.RawX),
            DimenUtil.PxToScaled(Android.App.Application.Context, e.RawY - _statusbarOffset));
        }
    }
}
