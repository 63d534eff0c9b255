// Stand-in for Mono.Android's Android.Text and Android.Text.Method namespaces. Html.FromHtml does
// its work with .NET: it drops the markup and keeps the text, with line breaks for <br> and
// paragraphs.
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public partial interface ISpanned { }

    public partial class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string _text;
        public SpannedString(string text) { _text = text ?? string.Empty; }
        public override string ToString() => _text;
    }

    public enum FromHtmlOptions { ModeLegacy = 0 }

    public static partial class Html
    {
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            var text = Regex.Replace(source ?? string.Empty, @"\s+", " ");
            text = Regex.Replace(text, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<\s*/\s*(p|div|li|h\d)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<\s*li\s*>", "• ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return new SpannedString(WebUtility.HtmlDecode(text).Trim());
        }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 0x1,
        ClassNumber = 0x2,
        TextVariationVisiblePassword = 0x90,
        TextFlagNoSuggestions = 0x80000,
    }

    public static partial class TextUtils
    {
        public enum TruncateAt { Start, Middle, End, Marquee }
    }
}

namespace Android.Text.Method
{
    public partial interface ITransformationMethod { }

    public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod { }

    public partial class SingleLineTransformationMethod : Java.Lang.Object, ITransformationMethod { }
}
