/*
 * A StackLayout whose InvokeHoldEvent passes a BaseUserTileItem to HoldEvent subscribers; with no
 * subscribers it does nothing.
 */
using QuareLix.Tiles;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class StackLayoutWithHolding : StackLayout
    {
        public event HoldEventHandler HoldEvent;

        public delegate void HoldEventHandler(BaseUserTileItem userTileItem);

        public void InvokeHoldEvent(BaseUserTileItem userTileItem)
        {
            HoldEvent?.Invoke(userTileItem);
        }
    }
}
