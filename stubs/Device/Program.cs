// Stand-in for the phone: a console program that starts the app as Android does
// (MainActivity.OnCreate -> Forms.Init -> new App() -> LoadApplication, then OnResume), shows the
// current page as numbered text and takes typed commands. It brings up stubs/Server first and points
// the app at it through the app's server setting. It is the phone's browser too: an http(s) address the
// app opens with a VIEW intent is fetched.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace QuareLix.Device
{
    using View = Xamarin.Forms.View;

    public static class Program
    {
        static readonly List<Element> Shown = new List<Element>();

        public static int Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            using (var server = Start(port))
            {
                var activity = new QuareLix.Droid.MainActivity();
                Call(activity, "OnCreate", new object[] { null });
                Call(activity, "OnResume", new object[0]);
                Pump();
                Console.WriteLine("Commands: tap N | type N text | toggle N | pick N index | back | show | quit");
                Show();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    // Text is typed whole rather than key by key. Splitting at most three ways
                    // keeps its spaces, so "type 3 a b" sets "a b".
                    var parts = line.Trim().Split(new[] { ' ' }, 3);
                    if (parts[0] == "quit") break;
                    try { Do(parts); }
                    catch (Exception e) { Console.WriteLine("! " + e.GetBaseException().Message); }
                    Pump();
                    Browse();
                    Show();
                }
                Call(activity, "OnPause", new object[0]);
                Pump();
            }
            return 0;
        }

        static IDisposable Start(int port)
        {
            // The server's state lives beside the one that `dotnet run --project stubs/Server` keeps.
            var data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quarelix-server", "accounts.json");
            if (!System.IO.File.Exists(data))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(data));
                // The first run seeds the server's data from accounts.json beside the program.
                // Later runs keep what the server has stored.
                System.IO.File.Copy(System.IO.Path.Combine(AppContext.BaseDirectory, "accounts.json"), data);
            }
            Environment.SetEnvironmentVariable("QUARELIX_SERVER", $"http://127.0.0.1:{port}/");
            QuareLix.Utils.GlobalSettings.ApiConfiguration = QuareLix.Utils.ApiServerScenario.LOCAL_SERVER;
            QuareLix.Utils.GlobalSettings.APGConfiguration = QuareLix.Utils.ApgServerScenario.API_LOCAL;
            var server = QuareLix.Server.LocalServer.Start(port, data);
            server.Log = Console.Error.WriteLine;
            return server;
        }

        static void Call(object target, string name, object[] args)
        {
            var m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, args);
        }

        // Runs what the app queued for the main thread until it is quiet for a moment.
        static void Pump() => Android.App.MainThread.RunPending(TimeSpan.FromMilliseconds(600));

        static void Do(string[] p)
        {
            // Numbers are the ones the last Show printed, counted from 1.
            Element Pick() => Shown[int.Parse(p[1]) - 1];
            switch (p[0])
            {
                case "show": break;
                case "back": Back(); break;
                case "tap": Tap(Pick()); break;
                case "type":
                    var entry = (InputView)Pick();
                    entry.Text = p.Length > 2 ? p[2] : "";
                    // Completed is sent after every typed text, as if Enter were pressed each
                    // time.
                    if (entry is Entry e) ((IEntryController)e).SendCompleted();
                    break;
                case "toggle": var sw = (Switch)Pick(); sw.IsToggled = !sw.IsToggled; break;
                case "pick": ((Picker)Pick()).SelectedIndex = int.Parse(p[2]); break;
                default: Console.WriteLine("? unknown command"); break;
            }
        }

        static void Tap(Element el)
        {
            switch (el)
            {
                case Button b: ((IButtonController)b).SendClicked(); return;
                case Switch s: s.IsToggled = !s.IsToggled; return;
                case Cell c when c.Parent is ListView lv:
                    var groups = Groups(lv);
                    var g = groups.FindIndex(rows => rows.IndexOf(c) >= 0);
                    lv.NotifyRowTapped(g, groups[g].IndexOf(c), c);
                    return;
            }
            for (var v = el; v != null; v = v.Parent)
            {
                // A touch-aware view hears the finger go down and up, as its renderer tells it on a phone.
                var touch = TouchCallback(v);
                var tap = (v as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (touch != null)
                {
                    // Always at 0,0 here, while a phone passes the point the finger touched.
                    touch.GetType().GetMethod("OnTouchBegin").Invoke(touch, new object[] { 0.0, 0.0 });
                    // When the view also has a tap recognizer, OnTouchEnd is not sent; the
                    // recognizers get the tap instead.
                    if (tap == null) { touch.GetType().GetMethod("OnTouchEnd").Invoke(touch, new object[] { 0.0, 0.0 }); return; }
                }
                if (tap != null)
                {
                    var view = (View)v;
                    // The tap reaches each of the view's tap recognizers, as Android's tap handler sends it.
                    foreach (var each in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Invoke(each, new object[] { view });
                    return;
                }
                if (v is Layout && v.Parent is CollectionView cv) { cv.SelectedItem = v.BindingContext; return; }
            }
            Console.WriteLine("! nothing to tap there");
        }

        static readonly System.Net.Http.HttpClient Browser = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        static int _browsed;

        // The phone's browser: an http(s) address the app opened with a VIEW intent is loaded, as the browser would.
        static void Browse()
        {
            List<Android.Content.Intent> started;
            lock (Android.Content.Context.StartedActivities) started = Android.Content.Context.StartedActivities.Skip(_browsed).ToList();
            _browsed += started.Count;
            foreach (var url in started.Where(i => i.Action == Android.Content.Intent.ActionView && (i.Data?.Scheme == "http" || i.Data?.Scheme == "https")).Select(i => i.Data.ToString()))
            {
                try
                {
                    var page = Browser.GetStringAsync(url).GetAwaiter().GetResult();
                    Console.WriteLine($"[browser] {url}: " + Text(page));
                }
                catch (Exception e) { Console.WriteLine($"[browser] {url}: " + e.GetBaseException().Message); }
            }
        }

        static string Text(string html) => System.Text.RegularExpressions.Regex.Replace(html, "<(style|script)[\\s\\S]*?</\\1>|<[^>]*>|\\s+", " ").Trim();

        static void Back()
        {
            var popups = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0) { Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(); return; }
            var page = Current(Application.Current.MainPage);
            if (page.SendBackButtonPressed()) return;
            if (page.Navigation.ModalStack.Count > 0) page.Navigation.PopModalAsync();
            else if (page.Navigation.NavigationStack.Count > 1) page.Navigation.PopAsync();
        }

        static Page Current(Page page)
        {
            while (true)
            {
                if (page.Navigation.ModalStack.Count > 0 && page.Navigation.ModalStack.Last() != page) { page = page.Navigation.ModalStack.Last(); continue; }
                switch (page)
                {
                    case FlyoutPage f: page = f.IsPresented ? f.Flyout : f.Detail; continue;
                    case NavigationPage n when n.CurrentPage != null: page = n.CurrentPage; continue;
                    case TabbedPage t when t.CurrentPage != null: page = t.CurrentPage; continue;
                    case CarouselPage c when c.CurrentPage != null: page = c.CurrentPage; continue;
                    // The app's own root page (menu and detail drawn side by side) shows its detail.
                    case MultiPage<Page> m when m.GetType().GetProperty("Detail")?.GetValue(m) is Page detail:
                        page = (bool)(m.GetType().GetProperty("IsMasterPresented")?.GetValue(m) ?? false) ? (Page)m.GetType().GetProperty("Master").GetValue(m) : detail; continue;
                }
                return page;
            }
        }

        static void Show()
        {
            Shown.Clear();
            if (Application.Current?.MainPage == null) { Console.WriteLine("(no page)"); return; }
            var page = Current(Application.Current.MainPage);
            Console.WriteLine($"==== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title)} ====");
            Walk(page, 0);
            foreach (var popup in Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack)
            {
                Console.WriteLine($"---- popup {popup.GetType().Name} ----");
                Walk(popup, 0);
            }
        }

        static void Line(Element el, string text)
        {
            Shown.Add(el);
            Console.WriteLine($"[{Shown.Count}] {text}");
        }

        static void Walk(Element el, int depth)
        {
            // A web view (even before it has loaded) is shown as the URL it loads, or the text of the HTML it is given.
            if (el is WebView web)
            {
                var url = Xamarin.Forms.Platform.Android.FormsAppCompatActivity.NativeWebView(web)?.Url ?? (web.Source as UrlWebViewSource)?.Url;
                if (url != null) Console.WriteLine("    web " + url);
                else if (web.Source is HtmlWebViewSource html) Console.WriteLine("    html " + Text(html.Html ?? ""));
                return;
            }
            // A hidden view is skipped together with everything inside it.
            if (el is VisualElement ve && !ve.IsVisible) return;
            // A drawn switch (On), checkbox (IsChecked) or two-way chooser (SelectedOption) shows its state.
            if ((el.GetType().GetProperty("On")?.GetValue(el) ?? (el is CheckBox ? null : el.GetType().GetProperty("IsChecked")?.GetValue(el)) ?? el.GetType().GetProperty("SelectedOption", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(el)) is object state) Console.WriteLine($"    state {state}");
            switch (el)
            {
                case Label l:
                    var text = l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;
                    if (!string.IsNullOrWhiteSpace(text)) Console.WriteLine("    " + text.Trim());
                    if (l.GestureRecognizers.Count > 0 && !string.IsNullOrWhiteSpace(text)) Line(l, "(link) " + text.Trim());
                    return;
                case Button b: Line(b, $"<{b.Text}>"); return;
                case Entry e: Line(e, $"entry {(e.IsPassword ? new string('*', e.Text?.Length ?? 0) : e.Text)} ({e.Placeholder})"); return;
                case Editor ed: Line(ed, $"editor {ed.Text}"); return;
                case Switch s: Line(s, $"switch {(s.IsToggled ? "on" : "off")}"); return;
                case CheckBox cb: Console.WriteLine($"    checkbox {(cb.IsChecked ? "on" : "off")}"); return;
                case Picker p: Line(p, $"picker {p.SelectedItem} of [{string.Join(", ", p.Items)}]"); return;
                case ListView lv:
                    foreach (var rows in Groups(lv))
                    {
                        // A grouped list shows each group's header, then its rows.
                        if (lv.IsGroupingEnabled) { Console.WriteLine("    group"); WalkCell(rows.HeaderContent, depth + 1); }
                        foreach (var cell in rows)
                        {
                            Line(cell, "row");
                            WalkCell(cell, depth + 1);
                        }
                    }
                    return;
                case ItemsView iv when iv.ItemsSource != null:
                    foreach (var item in iv.ItemsSource)
                    {
                        var template = iv.ItemTemplate is DataTemplateSelector sel ? sel.SelectTemplate(item, iv) : iv.ItemTemplate;
                        if (template?.CreateContent() is View row)
                        {
                            row.BindingContext = item;
                            // Rows are built from the template here rather than by a renderer, so
                            // each Show builds new row views.
                            row.Parent = iv;
                            Line(row, "row");
                            Walk(row, depth + 1);
                        }
                        else Line(iv, "row " + item);
                    }
                    return;
            }
            if (Tappable(el))
            {
                var inner = Descendants(el).Skip(1).ToList();
                var texts = string.Join(" ", inner.OfType<Label>().Select(l => l.IsVisible ? (l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text) : null).Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Trim()));
                if (!inner.Any(d => Tappable(d) || d is InputView || d is Switch || d is Button || d is Picker))
                {
                    // A key drawn as an image shows its automation id (e.g. MOPinKeyboard5) instead.
                    Line(el, $"<{(texts.Length > 0 ? texts : el.AutomationId)}>");
                    return;
                }
                Line(el, "(tap)");
            }
            foreach (var child in ((IElementController)el).LogicalChildren.ToList())
                Walk(child, depth + 1);
        }

        static void WalkCell(Cell cell, int depth)
        {
            if (cell is ViewCell vc && vc.View != null) Walk(vc.View, depth);
            else if (cell is TextCell tc) Console.WriteLine($"    {tc.Text} {tc.Detail}");
        }

        // A list's rows: one section, or a grouped list's groups (each with its header).
        static List<ITemplatedItemsList<Cell>> Groups(ListView lv)
        {
            var items = ((ITemplatedItemsView<Cell>)lv).TemplatedItems;
            return lv.IsGroupingEnabled ? Enumerable.Range(0, items.Count).Select(items.GetGroup).ToList() : new List<ITemplatedItemsList<Cell>> { items };
        }

        static bool Tappable(Element el) =>
            el is View v && v.IsVisible && (v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() || TouchCallback(v) != null);

        // The touch callback of a touch-aware view (its field Callback), which its renderer feeds on a phone.
        static object TouchCallback(Element el) =>
            el.GetType().GetField("Callback", BindingFlags.Instance | BindingFlags.Public)?.GetValue(el) is object cb && cb.GetType().GetMethod("OnTouchBegin") != null ? cb : null;

        static IEnumerable<Element> Descendants(Element el)
        {
            yield return el;
            foreach (var child in ((IElementController)el).LogicalChildren)
                foreach (var d in Descendants(child))
                    yield return d;
        }
    }
}
