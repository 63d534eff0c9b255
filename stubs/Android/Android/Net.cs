// Stand-in for Mono.Android's Android.Net namespace: Uri, parsed with .NET's own URI rules, and
// the connectivity service of the stand-in phone, which is on mobile data unless put on Wi-Fi.
using System;

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        readonly string _text;

        Uri(string text) { _text = text; }

        sealed class StringUri : Uri { public StringUri(string text) : base(text) { } }

        System.Uri Parsed => System.Uri.TryCreate(_text, UriKind.Absolute, out var u) ? u : null;

        public string Scheme { get { var i = _text.IndexOf(':'); return i > 0 ? _text.Substring(0, i) : null; } }
        public string Host => Parsed?.Host;
        public string Path => Parsed != null ? System.Uri.UnescapeDataString(Parsed.AbsolutePath) : _text;

        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri FromFile(Java.IO.File file) => new StringUri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        /// <summary>Percent-encodes all but letters, digits and the marks _-!.~'()*, as Android does.</summary>
        public static string Encode(string s) => s == null ? null
            : System.Text.RegularExpressions.Regex.Replace(System.Uri.EscapeDataString(s), "%(21|27|28|29|2A)", m => System.Uri.UnescapeDataString(m.Value));
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) => new StringUri(baseUri._text.TrimEnd('/') + "/" + pathSegment);

        public override string ToString() => _text;
    }
}

namespace Android.Net
{
    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public partial class NetworkInfo : Java.Lang.Object
    {
        /// <summary>The network the stand-in phone is on (mobile data, or Wi-Fi when switched to it).</summary>
        public static ConnectivityType Current = ConnectivityType.Mobile;

        public bool IsConnected => true;
        public ConnectivityType Type => Current;
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }
}
