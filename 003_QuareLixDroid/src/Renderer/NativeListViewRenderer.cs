/*
 * Keeps the element's IsScrollAtBottom flag current for a native list. A scroll listener and an
 * adapter data observer both call CheckDatasetAtTheBottom: the listener when scrolling comes to
 * rest, the observer when the adapter reports changed data.
 */
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Widget;
using QuareLix.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.NativeListView), typeof(QuareLix.Droid.Renderer.NativeListViewRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class NativeListViewRenderer : ListViewRenderer
    {
        public NativeListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            Control?.SetOnScrollListener(new OnScrolledListener(this));
            // The observer is registered on whichever adapter the control holds at this moment.
            Control?.Adapter?.RegisterDataSetObserver(new DataObserver(this));
        }

        public void CheckDatasetAtTheBottom()
        {
            var element = Element as NativeListView;
            if(Element != null && element != null && Control != null)
            {
                //since there is alway ill footer in listView
                int lastPositionIndex = Control.Adapter.Count - 2;
                // Example: with 12 adapter rows the threshold is 10, so a last visible position of
                // 10 or 11 counts as the bottom; an empty adapter gives a threshold of -2.
                element.IsScrollAtBottom = Control.LastVisiblePosition >= lastPositionIndex;
            }
        }

    }

    public class DataObserver : DataSetObserver
    {
        private readonly NativeListViewRenderer mNativeListViewRenderer;
        public DataObserver(NativeListViewRenderer nativeListViewRenderer)
        {
            mNativeListViewRenderer = nativeListViewRenderer;
        }

        public override void OnChanged()
        {
            mNativeListViewRenderer.CheckDatasetAtTheBottom();
        }
    }

    public class OnScrolledListener : Java.Lang.Object, AbsListView.IOnScrollListener
    {
        private readonly NativeListViewRenderer mRenderer;

        public OnScrolledListener(NativeListViewRenderer view)
        {
            mRenderer = view;
        }

        /// <summary>
        /// Left empty, so individual scroll positions are ignored and only the idle state below
        /// triggers a check.
        /// </summary>
        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
        }

        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
            if (scrollState == ScrollState.Idle)
            {
                mRenderer.CheckDatasetAtTheBottom();
            }
        }
    }
}
