/*
 * Holds the content of one tutorial page.
 */
namespace QuareLix.Model
{
    public class TutorialPageModel
    {
        public string AssetName { get; set; }
        public string TextContent { get; set; }
        public bool IsAssetThemed { get; set; }
        public string Title { get; set; }
        public bool IsSkipButtonVisible { get; set; }

        /// <summary>
        /// Null or whitespace-only strings become empty, so consumers never see null text; e.g. "
        /// " becomes "", while " a " is kept with its spaces.
        /// </summary>
        public TutorialPageModel(string assentName, string textContent, bool isAssentThemed = false, string title = null,
            bool isSkipButtonVisible = false)
        {
            AssetName = string.IsNullOrWhiteSpace(assentName) ? string.Empty : assentName;
            TextContent = string.IsNullOrWhiteSpace(textContent) ? string.Empty : textContent;
            IsAssetThemed = isAssentThemed;
            Title = string.IsNullOrWhiteSpace(title) ? string.Empty : title;
            IsSkipButtonVisible = isSkipButtonVisible;
        }
    }
}
