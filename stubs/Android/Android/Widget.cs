// Stand-in for Mono.Android's Android.Widget namespace: the text, image, list and layout widgets
// the renderers use. Text views keep what is set on them; toasts are shown on the console.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }

        public string Text { get; private set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public Typeface Typeface { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public ImeAction ImeOptions { get; set; }
        public float LetterSpacing { get; set; }
        public PaintFlags PaintFlags { get; set; }
        public ITransformationMethod TransformationMethod { get; set; }
        public Color CurrentTextColor { get; private set; }
        public int MaxLines { get; private set; } = int.MaxValue;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>
        /// Only MaxLines is kept in this stub; Android's SetLines fixes both the least and the most
        /// lines to this count.
        /// </summary>
        public void SetLines(int lines) => MaxLines = lines;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetRawInputType(InputTypes type) => InputType = type;
        public void SetText(ISpanned text, BufferType type) => Text = text?.ToString();
        public void SetTextColor(Color color) => CurrentTextColor = color;

        public enum BufferType { Normal, Spannable, Editable }

        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId) { Handled = handled; ActionId = actionId; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        /// <summary>
        /// Does nothing in this stub; Android selects the whole text.
        /// </summary>
        public void SelectAll() { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public Bitmap Bitmap { get; private set; }

        public void SetImageBitmap(Bitmap bm) => Bitmap = bm;
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public partial class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
    }

    public partial interface IListAdapter
    {
        int Count { get; }
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public abstract partial class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }

        public int LastVisiblePosition { get; set; } = -1;

        public partial interface IOnScrollListener
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState);
        }
    }

    public partial class ListView : AbsListView
    {
        IOnScrollListener _scrollListener;

        public ListView(Context context) : base(context) { }

        public IListAdapter Adapter { get; set; }

        public void SetOnScrollListener(IOnScrollListener l) => _scrollListener = l;
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public partial class Toast : Java.Lang.Object
    {
        string _text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { _text = text };

        public void Show() => Console.WriteLine("[android] toast: " + _text);
    }
}
