using Xamarin.Forms;

namespace QuareLix.Pages
{
    /// <summary>
    /// The list of a listing page; IsNegative marks that the list has nothing to show.
    /// </summary>
    public class ListingView : ListView
    {
        public bool IsNegative { get; set; }
    }
}
