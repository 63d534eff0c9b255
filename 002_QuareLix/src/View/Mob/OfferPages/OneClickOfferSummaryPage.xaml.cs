/*
 * Code-behind for a Xamarin.Forms page summarising a one-click offer. The constructor builds the
 * row and tab templates, hooks the bonus and address switches to handlers, then creates and binds
 * the view model. Handlers either push UI state into the view model or send click analytics
 * labelled with the offer's type and id. All handlers read the view model through the cast
 * property, so they depend on the constructor having set it.
 */
using QuareLix.Controls;
using QuareLix.Services;
using QuareLix.Utils.Extensions;
using QuareLix.ViewModel;
using QuareLix.ViewModel.System.OffersViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob.OfferPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneClickOfferSummaryPage : BaseContentPage
    {
        /// <summary>
        /// The `as` cast yields null if `_viewModel` holds another type.
        /// </summary>
        private OneClickOfferSummaryViewModel _viewModelCasted => _viewModel as OneClickOfferSummaryViewModel;

        public OneClickOfferSummaryPage() : base(null, false)
        {
            InitializeComponent();
            Resources.Add("OfferDetailsItemTemplate", CreateSummaryRowTemplate());
            // The page itself is passed in `parentValues`, and `LoadDataTemplate` runs each time
            // tab content is created.
            TabControl.ContentTemplate = new DataTemplate(new TabContentTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            SummaryView.ItemTemplate = LoadSummaryRowTemplate();
            SwitchBonuses.SwitchStateEvent += selected => OnSwitchBonusStateChanged();
            AddressSwitch.Toggled += (sender, e) => OnSwitchStateChanged();

            // VM
            _viewModel = new OneClickOfferSummaryViewModel();
            BindingContext = _viewModel;

            Title = WordingExtension.Value(Str.PAGE_ONECLICKOFFER_TITLE);
        }

        private void OfferImage_SizeChanged(object sender, EventArgs e)
        {
            var image = sender as FFImageLoading.Forms.CachedImage;
            var imageParent = image.Parent as Layout;
            // Heights of 10 or less are skipped, such as the -1 reported before layout. The parent
            // is changed only when the heights differ; an image of 200 in a parent of 180 sets the
            // parent's request to 200.
            if (image.Height > 10 && image.Height != imageParent.Height)
            {
                imageParent.HeightRequest = image.Height;
            }
        }

        void ContactAssentMoreTapped(object sender, EventArgs e)
        {
            var offer = _viewModelCasted.Offer;
            _analyticsService.TrackAction("Click", null, string.Format("sum OoC {0} {1} zgoda marketingowa rozwinięcie", offer.Type.ToAnalyticCategory(), offer.OfferId));

            ContactAssentLabel.ShowFullText = true;
            ContactAssentMoreLabel.IsVisible = false;
        }

        private void Handle_TabSelected(object sender, int e)
        {
            var offer = _viewModelCasted.Offer;

            // Only tab indexes 0 and 1 send analytics; any other index is ignored.
            switch (e)
            {
                case 0: _analyticsService.TrackAction("Click", null, string.Format("szczeg OoC {0} {1} plan taryfowy", offer.Type.ToAnalyticCategory(), offer.OfferId)); break;
                case 1: _analyticsService.TrackAction("Click", null, string.Format("szczeg OoC {0} {1} urządzenie", offer.Type.ToAnalyticCategory(), offer.OfferId)); break;
                default: break;
            }
        }

        private void Handle_TabIsReady(object sender, EventArgs e)
        {
            // The view model chooses the tab only once the control reports it is ready.
            _viewModelCasted.SelectCorrectTab();
        }

        private void OnSwitchStateChanged()
        {
            _viewModelCasted.SelectAddress();
        }

        private void OnSwitchBonusStateChanged()
        {
            // Copies the switch's current option into the view model on each change.
            _viewModelCasted.SelectedBonus = SwitchBonuses.SelectedOption;
        }
    }
}
