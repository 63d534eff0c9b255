/*
 * ITouchHandler receives touch begin, move, hold and end points, each tagged with a
 * DrawerTouchSource that defaults to Detail. It can be enabled, tuned with a touch slop, and
 * cancelled. Two small interfaces expose a page's touch source and a detach callback.
 */
namespace QuareLix.Utils.Interfaces
{
    using Xamarin.Forms;

    public interface ITouchHandler
    {
        bool IsEnabled { get; set; }

        /// <summary>
        /// Each touch callback returns a bool to its caller, and omitting touchSource passes
        /// Detail.
        /// </summary>
        bool OnTouchBegin(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail);

        bool OnTouchMove(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail);

        bool OnTouchEnd(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail);

        void CancelAndCleanupEvent();

        void SetTouchSlop(int touchSlop);

        bool TryToAcceptTheTouch(Point p);

        bool OnTouchHold(Point p, DrawerTouchSource touchSource = DrawerTouchSource.Detail);
    }

    public interface IPageWithDrawerTouchHandling
    {
        DrawerTouchSource TouchSource { get; set; }
    }

    public interface IDetachAwareView
    {
        void OnDetachedFromRoot();
    }
}
