// Stand-in for Xamarin.Forms.Platform.Android: FormsAppCompatActivity (LoadApplication and the
// app lifecycle: start, sleep, resume; pages are told when they appear and disappear, as the Android
// platform's page views do), the renderer and effect bases the Android head subclasses, and
// ColorExtensions. No native view is created for a page here: renderers exist to be registered,
// and only a shown page's web views and plain views get theirs (see AttachRenderers).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        Application _application;
        bool _started;
        readonly List<Page> _shown = new List<Page>();
        readonly List<INotifyPropertyChanged> _watched = new List<INotifyPropertyChanged>();

        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            application.ModalPushed += (s, e) => UpdateShownPages();
            application.ModalPopped += (s, e) => UpdateShownPages();
        }

        // The page views attach to the window once the activity is first resumed.
        protected override void OnResume()
        {
            base.OnResume();
            if (!_started) { _started = true; _application?.SendStart(); UpdateShownPages(); }
            else _application?.SendResume();
        }

        protected override void OnPause()
        {
            _application?.SendSleep();
            base.OnPause();
        }

        // The pages on screen: the top modal page (or the main page) and, through the containers,
        // the pages they show. Those that leave get Disappearing, those that come get Appearing.
        void UpdateShownPages()
        {
            if (!_started) return;
            foreach (var w in _watched) w.PropertyChanged -= OnShownPropertyChanged;
            foreach (var w in _watched.OfType<Element>()) { w.ChildAdded -= OnShownChildren; w.ChildRemoved -= OnShownChildren; }
            _watched.Clear();
            _watched.Add(_application);
            _application.PropertyChanged += OnShownPropertyChanged;

            var modal = _application.NavigationProxy.ModalStack;
            var now = new List<Page>();
            var top = modal.Count > 0 ? modal[modal.Count - 1] : _application.MainPage;
            // The window lays the page out to the screen (a 360x640 phone), as the page views do.
            if (top != null && top.Bounds.Width <= 0) top.Layout(new Rectangle(0, 0, 360, 640));
            Collect(top, now);

            foreach (var page in _shown.Where(p => !now.Contains(p)).Reverse().ToList())
                page.SendDisappearing();
            foreach (var page in now.Where(p => !_shown.Contains(p)))
            {
                AttachRenderers(page);
                page.SendAppearing();
            }
            _shown.Clear();
            _shown.AddRange(now);
        }

        void Collect(Page page, List<Page> into)
        {
            if (page == null) return;
            into.Add(page);
            if (!(page is ContentPage))
            {
                _watched.Add(page);
                page.PropertyChanged += OnShownPropertyChanged;
                page.ChildAdded += OnShownChildren;
                page.ChildRemoved += OnShownChildren;
            }
            switch (page)
            {
                case NavigationPage nav: Collect(nav.CurrentPage, into); break;
                case FlyoutPage flyout: Collect(flyout.Flyout, into); Collect(flyout.Detail, into); break;
                case TabbedPage tabs: Collect(tabs.CurrentPage, into); break;
                case CarouselPage carousel: Collect(carousel.CurrentPage, into); break;
                // Any other multi-page shows all its pages at once, each in its own page view.
                case MultiPage<Page> multi: foreach (var child in multi.Children) Collect(child, into); break;
            }
        }

        void OnShownChildren(object sender, ElementEventArgs e) => UpdateShownPages();

        // A page view gives each web view of the page, and each view with no Forms look of its own
        // (a plain View subclass, such as a camera view), its native view through the renderer
        // registered for it, as the platform does, so the view does its work: a web view loads
        // what it is asked to (the stand-in's native web view keeps the URL, see NativeWebView).
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, FormsViewGroup> Renderers = new System.Runtime.CompilerServices.ConditionalWeakTable<View, FormsViewGroup>();

        static void AttachRenderers(Element element)
        {
            if ((element is WebView || element.GetType().BaseType == typeof(View)) && !Renderers.TryGetValue((View)element, out _)
                && Xamarin.Forms.Internals.Registrar.Registered.GetHandlerType(element.GetType()) is Type type && typeof(FormsViewGroup).IsAssignableFrom(type))
            {
                var renderer = (FormsViewGroup)Activator.CreateInstance(type, Forms.Context);
                type.GetMethod("SetElement").Invoke(renderer, new object[] { element });
                Renderers.Add((View)element, renderer);
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                AttachRenderers(child);
        }

        /// <summary>The native web view the stand-in made for a web view on a shown page (its Url is what it loaded), or null.</summary>
        public static global::Android.Webkit.WebView NativeWebView(WebView web) =>
            Renderers.TryGetValue(web, out var renderer) ? renderer.GetType().GetProperty("Control")?.GetValue(renderer) as global::Android.Webkit.WebView : null;

        void OnShownPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "MainPage": case "CurrentPage": case "Detail": case "Flyout": case "Master":
                    UpdateShownPages();
                    break;
            }
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    public class FormsViewGroup : ViewGroup
    {
        public FormsViewGroup(Context context) : base(context) { }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context) { }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { }

        public TElement Element { get; private set; }
        public ViewGroup ViewGroup => this;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null) element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) => ElementChanged?.Invoke(this, e);
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => Control?.Layout(0, 0, r - l, b - t);
    }

    public abstract class EntryRendererBase<TControl> : ViewRenderer<Entry, TControl> where TControl : AView
    {
        protected EntryRendererBase(Context context) : base(context) { }
    }

    public class EntryRenderer : EntryRendererBase<FormsEditText>
    {
        public EntryRenderer(Context context) : base(context) { }
    }

    public class LabelRenderer : ViewRenderer<Label, global::Android.Widget.TextView>
    {
        public LabelRenderer(Context context) : base(context) { }
    }

    public class ImageRenderer : ViewRenderer<Image, global::Android.Widget.ImageView>
    {
        public ImageRenderer(Context context) : base(context) { }
    }

    public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(Context context) : base(context) { }
    }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context) { }
    }

    public class ScrollViewRenderer : AndroidX.Core.Widget.NestedScrollView
    {
        public ScrollViewRenderer(Context context) : base(context) { }

        public VisualElement Element { get; private set; }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new VisualElementChangedEventArgs(old, element));
        }

        protected virtual void OnElementChanged(VisualElementChangedEventArgs e) { }
    }

    public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView> { }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            if (self.IsDefault) return new AColor(0, 0, 0, 255);
            int C(double v) => (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
            return new AColor(C(self.R), C(self.G), C(self.B), C(self.A));
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public abstract class ViewRenderer<TView, TNativeView> : Xamarin.Forms.Platform.Android.ViewRenderer<TView, TNativeView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context) { }
    }
}
