/*
 * A WebViewBundle whose ShowFab is always false, whatever the caller wants.
 */
namespace QuareLix.Navigation.Bundle
{
    public class QuestionnaireOfferBundle : WebViewBundle
    {
        public QuestionnaireOfferBundle(string title, string url) : base(title, url, false)
        {
        }
    }
}
