/*
 * Image subclass that makes the protected InvalidateMeasure call available to outside code through
 * a public Invalidate method.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOImageBase : Image
    {
        public MOImageBase() : base()
        {
        }

        #region Actions
        public void Invalidate()
        {
            InvalidateMeasure();
        }

        #endregion
    }
}
