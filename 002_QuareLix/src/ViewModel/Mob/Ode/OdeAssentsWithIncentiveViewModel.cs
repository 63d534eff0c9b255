/*
 * Builds the list of assents offered with an incentive and hands it to the per-assent item page.
 * Prepare stores the needed and required assent lists from an OdeAssentsBundle. On a visit that is
 * not a return, OnAppearing calls RefreshData and then ReloadData. ReloadData turns each needed
 * assent that has an accepting transition into an OdeAssent tile, flagged when its numeric id is
 * listed as required. ContinueCommand navigates with the tiles ordered required-first. Cancel, the
 * nav bar button and the hardware back button all set OffersMainViewModel.AdditionalParameter to
 * false.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiJson;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob.Ode;
using QuareLix.ViewModel.System.OffersViewModels;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob.Ode
{
    public class OdeAssentsWithIncentiveViewModel : BaseViewModel
    {
        /// <summary>
        /// Replaced by each ReloadData, already sorted with required tiles first.
        /// </summary>
        private ObservableCollection<OdeAssent> _assentsList = new ObservableCollection<OdeAssent>();

        private bool _canShowButtons;

        public bool CanShowButtons
        {
            get => _canShowButtons;
            set
            {
                SetProperty(ref _canShowButtons, value);
            }
        }

        /// <summary>
        /// Both lists come from Prepare and stay null if the bundle was of another type.
        /// </summary>
        private List<assent> _neededAssentsList;
        private List<ApiOdeRequiredAssentObject> _requiredAssentsList;

        public ICommand ContinueCommand { get; protected set;}

        public ICommand CancelCommand { get; protected set;}

        public OdeAssentsWithIncentiveViewModel()
        {
            _defaultPageTag = GlobalSettings.OFFER_TAG;

            _dataUrlsList = new List<ApiBaseObject>();

            ContinueCommand = new Command(async () =>
            {
                _analyticsService.TrackAction(
                    "Click",
                    "Oferta",
                    "oferta zgody kontynuj");

                // OrderByDescending on a bool puts required tiles (true) first. Because the sort
                // is stable, the original order is kept inside each group.
                await NavigationService.NavigateAsync<OdeAssentsWithIncentiveItemPage>(
                    new DataBundle<List<OdeAssent>>(_assentsList.OrderByDescending(x => x.IsRequired).ToList()));
            });

            CancelCommand = new Command(async () =>
            {
                OffersMainViewModel.AdditionalParameter = false;
                await GoBack();
            });
        }

        public override void Prepare(NavigationBundle bundle)
        {
            if (!(bundle is OdeAssentsBundle assentsBundle)) return;

            _neededAssentsList = assentsBundle.NeededAssents;
            _requiredAssentsList = assentsBundle.RequiredAssents;
        }

        internal async override Task OnNavBarButtonPressed()
        {
            OffersMainViewModel.AdditionalParameter = false;
            await GoBack();
        }

        internal async override Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Returning from the item page keeps the built list and skips both tracking and
            // reloading.
            if (IsBack)
            {
                return;
            }
            _analyticsService.TrackView("oferta zgody");
            await RefreshData();
        }

        public override bool HardwareButtons_BackPressed()
        {
            // Unlike the nav bar button and CancelCommand, this handler does not call GoBack
            // itself.
            OffersMainViewModel.AdditionalParameter = false;

            return true;
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // The progress indicator is switched off at the end of ReloadData.
            ChangeViewProgressState(true);
            await ReloadData();
        }

        public async override Task ReloadData()
        {
            await Task.FromResult(false);
            _assentsList = new ObservableCollection<OdeAssent>();
            var tempList = new List<OdeAssent>();

            if (_neededAssentsList != null)
            {
                foreach (var assent in _neededAssentsList)
                {
                    if (assent.transitions != null)
                    {
                        // Only assents with a transition to status a are offered. The first such
                        // transition supplies the tile's description.
                        var acceptStatusTrans = assent.transitions.FirstOrDefault(t => t.assentStatus == transitionsAssentStatus.a);
                        if (acceptStatusTrans != null)
                        {
                            var visibility = false;

                            try
                            {
                                // A non-numeric assentId makes int.Parse throw. The error is
                                // logged and the assent is still added, with the flag left false.
                                var assentIdInt = int.Parse(assent.assentId);
                                // An assent counts as required only if a required-list entry has
                                // the same numeric id and mIsRequired set. For example, assentId
                                // "12" matches an entry with id 12.
                                if (_requiredAssentsList != null && _requiredAssentsList.FirstOrDefault(a => a.id == assentIdInt && a.mIsRequired) != null)
                                {
                                    visibility = true;
                                }
                            }
                            catch (Exception e)
                            {
                                Log.e(this, "Error while parsing string to int", e);
                            }

                            var desc = acceptStatusTrans.transDesc;
                            var addAssent = new Tiles.OdeAssent(
                                assent.assentId,
                                assent.assentName,
                                HtmlCleaner.StripHTML(assent?.assentShortDesc),
                                desc,
                                visibility)
                            {
                                ApiAssentSource = assent
                            };
                            
                            // Tiles without a name are dropped.
                            if (!string.IsNullOrEmpty(addAssent.AssentName))
                            {
                                tempList.Add(addAssent);
                            }
                        }
                    }
                }
                // Only updated when the needed list exists; otherwise CanShowButtons keeps its
                // previous value.
                CanShowButtons = tempList != null && tempList.Any();
            }
            _assentsList = new ObservableCollection<OdeAssent>(tempList.OrderByDescending(x => x.IsRequired).ToList());

            ChangeViewProgressState(false);
        }
    }
}
