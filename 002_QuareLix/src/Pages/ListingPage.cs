/*
 * Listing page that copies an empty PageInfo data state onto its ListingView.
 */
using QuareLix.ViewModels;
using QuareLix.ViewModels.Services;

using Xamarin.Forms;

namespace QuareLix.Pages
{
    public partial class ListingPage : BasePage
  {
        protected readonly ListingView listingView = new ListingView();

        /// <summary>
        /// Overload of the base handler that takes the PageInfo directly. Example: when DataState
        /// becomes Empty, IsNegative turns true and refreshing stops. Leaving Empty only clears
        /// IsNegative, and a repeated state writes nothing.
        /// </summary>
        protected void OnInfoPropertyChanged(PageInfo info, string propertyName)
        {
            switch (propertyName)
            {
                case nameof(PageInfo.DataState):
                    var dataState = (info.DataState == EntryDataState.Empty);
                    if (this.listingView.IsNegative != dataState)
                    {
                        this.listingView.IsNegative = dataState;
                        if (dataState)
                        {
                            this.listingView.IsRefreshing = false;
                        }
                    }
                    break;
            }
        }
    }
}
