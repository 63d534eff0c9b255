// Stand-in for Mono.Android's Android.Views and Android.Views.InputMethods namespaces. Views keep
// their state (size, layout, focus, children) but nothing is drawn or touched on this machine; the
// app's layouts are inflated from their XML.
using System;
using System.Collections.Generic;
using System.IO;
using Path = System.IO.Path;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public Context Context { get; }
        public int Id { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        /// <summary>
        /// Always null in this stub, as on Android only for a view not attached to a window.
        /// </summary>
        public IBinder WindowToken => null;
        public Drawable Background { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public bool IsFocused { get; private set; }

        public void ClearFocus() => IsFocused = false;
        /// <summary>
        /// Always takes focus and gives true in this stub; Android returns false for a view that
        /// cannot take focus.
        /// </summary>
        public bool RequestFocus() => IsFocused = true;

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        /// <summary>
        /// Sums Left and Top up the parent chain only; Android also takes away each parent's scroll
        /// offset and adds the window's own position.
        /// </summary>
        public void GetLocationOnScreen(int[] location)
        {
            int x = 0, y = 0;
            for (View v = this; v != null; v = v.Parent) { x += v.Left; y += v.Top; }
            location[0] = x;
            location[1] = y;
        }

        public void Invalidate() { }
        public void PostInvalidate() { }
        public void SetBackground(Drawable background) => Background = background;
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetWillNotDraw(bool willNotDraw) { }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r - l != Width || b - t != Height;
            int oldW = Width, oldH = Height;
            Left = l; Top = t; Width = r - l; Height = b - t;
            if (Width != oldW || Height != oldH) OnSizeChanged(Width, Height, oldW, oldH);
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        public virtual bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);

        public static partial class MeasureSpec
        {
            const int ModeMask = 0x3 << 30;

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
        }
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; }
    }

    public partial class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        /// <summary>
        /// In this stub a child that already has a parent is added again with no check; Android
        /// throws IllegalStateException then.
        /// </summary>
        public void AddView(View child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null) return found;
            }
            return null;
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime) => true;
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            /// <summary>
            /// A null source gives WrapContent both ways in this stub; Android's copy constructor
            /// reads its fields and throws.
            /// </summary>
            public LayoutParams(LayoutParams source) : this(source?.Width ?? WrapContent, source?.Height ?? WrapContent) { }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    /// <summary>
    /// Inflates the app's layout XML (Resources/layout beside the program, named as in the app's
    /// Resource class): each element is made a view of its class, with its id. A layout the app
    /// doesn't ship gives an empty view.
    /// </summary>
    public partial class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context _context;
        internal LayoutInflater(Context context) { _context = context; }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceFields("Layout").FirstOrDefault(f => (int)f.GetValue(null) == resource)?.Name;
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".axml");
            var view = name != null && File.Exists(file) ? Create(XElement.Load(file)) : new ViewGroup(_context) { Id = resource };
            // This stub returns the inflated view even when it is attached; Android returns root
            // when a root is given and attachToRoot is true.
            if (attachToRoot) root?.AddView(view);
            return view;
        }

        View Create(XElement element)
        {
            var name = element.Name.LocalName;
            var type = name.Contains('.') ? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).First(t => t != null)
                : new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => typeof(View).Assembly.GetType(ns + name)).First(t => t != null);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo withAttributes
                ? withAttributes.Invoke(new object[] { _context, null }) : Activator.CreateInstance(type, _context));
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null) view.Id = (int)ResourceFields("Id").First(f => f.Name == id.Substring(id.IndexOf('/') + 1)).GetValue(null);
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Create(child));
            return view;
        }

        // The app's Resource class (Resource.Designer.cs) holds its layout and view ids.
        IEnumerable<FieldInfo> ResourceFields(string kind) => _context.GetType().Assembly.GetTypes()
            .Where(t => t.Name == kind && t.DeclaringType?.Name == "Resource").SelectMany(t => t.GetFields());
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float RawX { get; set; }
        public float RawY { get; set; }
        public float X { get; set; }
        public float Y { get; set; }

        public float GetX() => X;
        public float GetY() => Y;
    }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    [Flags]
    public enum StatusBarVisibility { Visible = 0 }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LightStatusBar = 0x2000 }

    public partial interface ISurfaceHolderCallback
    {
        void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    public partial interface ISurfaceHolder
    {
        void AddCallback(ISurfaceHolderCallback callback);
    }

    public partial class SurfaceView : View, ISurfaceHolder
    {
        readonly List<ISurfaceHolderCallback> _callbacks = new List<ISurfaceHolderCallback>();

        public SurfaceView(Context context) : base(context) { }

        public ISurfaceHolder Holder => this;

        // The surface is made once the view is on screen, after the work at hand on the main thread.
        public void AddCallback(ISurfaceHolderCallback callback)
        {
            _callbacks.Add(callback);
            Android.App.MainThread.Post(() => callback.SurfaceCreated(this));
        }
    }

    public partial class ViewConfiguration : Java.Lang.Object
    {
        readonly Context _context;
        ViewConfiguration(Context context) { _context = context; }

        public static ViewConfiguration Get(Context context) => new ViewConfiguration(context);

        // 8 dp, as on Android.
        public int ScaledTouchSlop => (int)(8 * (_context?.Resources.DisplayMetrics.Density ?? 1f));
    }

    public partial class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View(Android.App.Application.Context);
        public Color StatusBarColor { get; private set; }

        public void SetStatusBarColor(Color color) => StatusBarColor = color;
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }

    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    /// <summary>There is no soft keyboard on this machine to hide.</summary>
    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}
