using Android.Text;

namespace QuareLix.Droid.Util
{
    /// <summary>
    /// Turns the HTML of alerts and labels into Android text spans; StripTags keeps only the text.
    /// </summary>
    public static class HtmlTagHandler
    {
        public static ISpanned FromHtml(string html)
        {
            return Html.FromHtml(html ?? string.Empty, FromHtmlOptions.ModeLegacy);
        }

        public static string StripTags(string html)
        {
            return FromHtml(html).ToString();
        }
    }
}
