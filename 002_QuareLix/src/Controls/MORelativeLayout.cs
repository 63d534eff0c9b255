/*
 * RelativeLayout subclass whose public MO-prefixed methods forward to the protected measure and
 * layout invalidation calls, so code outside the layout can force it to re-measure or re-layout.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MORelativeLayout : RelativeLayout
    {
        public MORelativeLayout() : base()
		{
		}

        public void MOInvalidateMeasure()
        {
            InvalidateMeasure();
        }

        public void MOOnChildMeasureInvalidated()
        {
            OnChildMeasureInvalidated();
        }

        public void MOInvalidateLayout()
        {
            InvalidateLayout();
        }

    }
}
