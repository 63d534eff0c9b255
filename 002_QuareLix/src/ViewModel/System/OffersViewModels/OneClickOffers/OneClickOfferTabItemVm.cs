/*
 * Plain data for one offer tab: a title plus main and additional details; its properties raise no
 * change notifications.
 */
using QuareLix.Model.Tiles;
using QuareLix.Mvvm;

namespace QuareLix.ViewModel.System.OffersViewModels.OneClickOffers
{
    public class OneClickOfferTabItemVm : BindableBase
    {
        public string Title { get; set; }
        public OneClickOfferDetails Content { get; set; }
        public OneClickOfferDetails AdditionalContent { get; set; }
    }
}
