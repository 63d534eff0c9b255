/*
 * Passes a page title and address to a web view page, along with a flag for the ShowFab control.
 */
namespace QuareLix.Navigation.Bundle
{
	public class WebViewBundle : NavigationBundle
	{
		public string Title { get; private set; }
		
		public string Url { get; private set; }

	    public bool ShowFab { get; private set; }

	    /// <summary>
	    /// showFab defaults to true; QuestionnaireOfferBundle is the subclass here that passes
	    /// false.
	    /// </summary>
	    public WebViewBundle(string title, string url, bool showFab = true)
		{
			Title = title;
			Url = url;
		    ShowFab = showFab;
		}
	}
}
