/*
 * Routes each touch path of a page through a drawer touch helper, and falls back to the standard
 * view handling when the helper gives no answer. The helper starts with no touch source. Each
 * attached page must implement IPageWithDrawerTouchHandling, and its TouchSource is copied into
 * the helper; otherwise attaching throws.
 */
using Android.Content;
using Android.Content.PM;
using Android.Views;
using QuareLix.Controls;
using QuareLix.Droid.Util;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;



[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.View.MOTemplates.MOPage), typeof(QuareLix.Droid.Renderer.MOPageRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class MOPageRenderer : VisualElementRenderer<Page>
    {
        private readonly DroidDrawerTouchHelper _touchHelper;

        public MOPageRenderer(Context context) : base(context)
        {
            _touchHelper = new DroidDrawerTouchHelper(Context, DrawerTouchSource.None);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            if (Element != null)
            {
                // The check runs on attach, so a page type without the interface fails as soon as
                // it is rendered.
                if (!(Element is IPageWithDrawerTouchHandling))
                {
                    throw new System.InvalidCastException("Pages that can receive touch for drawer handling have to implement IPageWithDrawerTouchHandling");
                }
                else
                {
                    _touchHelper.MasterTouch = (Element as IPageWithDrawerTouchHandling).TouchSource;
                }
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // A null from the helper means it makes no decision, and the base view handles the
            // event; the two overrides below follow the same rule.
            return _touchHelper.Touch(e) ?? base.OnTouchEvent(e);
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            return _touchHelper.DispatchTouch(e) ?? base.DispatchTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            return _touchHelper.InterceptTouch(e) ?? base.OnInterceptTouchEvent(e);
        }
    }
}
