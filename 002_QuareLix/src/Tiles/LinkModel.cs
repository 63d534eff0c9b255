/*
 * Link entry with a Title, Url and Style, whose LinkCommand calls GoToLink on its owning view
 * model. Each constructor stores one of the two parent types and leaves the other field null. The
 * command therefore always routes to the parent given at creation.
 */
using System.Windows.Input;
using QuareLix.ViewModel.System.OffersViewModels;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class LinkModel
    {
        private OfferDetailsViewModel _parentDetailsViewModel;
        private OfferExtraViewModel _parentExtraViewModel;
        public string Title { get; set; }
        public string Url { get; set; }
        public Style Style { get; set; }
        public ICommand LinkCommand { get; set; }
        public bool HasCustomCommand { get; set; }

        public LinkModel(OfferDetailsViewModel parentViewModel)
        {
            _parentDetailsViewModel = parentViewModel;
            LinkCommand = new Command(() => _parentDetailsViewModel.GoToLink(this));
        }

        public LinkModel(OfferExtraViewModel parentViewModel)
        {
            _parentExtraViewModel = parentViewModel;
            LinkCommand = new Command(() => _parentExtraViewModel.GoToLink(this));
        }

    }
}
