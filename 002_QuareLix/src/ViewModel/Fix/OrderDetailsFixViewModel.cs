using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Fix;
using PCLStorage;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace QuareLix.ViewModel.Fix
{
    /// <summary>
    /// Shows one order's details, passed in through navigation, as entries in an accent tile.
    /// </summary>
    internal class OrderDetailsFixViewModel : BaseViewModel
    {
        /// <summary>
        /// Obiekt zamówienia
        /// </summary>
        private OrderDetails _order;

        #region Bindable props

        /// <summary>
        /// Brak danych?
        /// </summary>
        private bool _noDataVisibility;

        /// <summary>
        /// AccentTile element
        /// </summary>
        private AccentTileDescItem _accentTile;

        /// <summary>
        /// Zestaw wypełnianych tile'ów
        /// </summary>
        private ObservableCollection<TileBase> _customTiles = new ObservableCollection<TileBase>();


        public bool NoDataVisibility
        {
            get { return _noDataVisibility; }
            set { SetProperty(ref _noDataVisibility, value); }
        }

        /// <summary>
        /// Derived, so RefreshData and ReloadData raise its change by name whenever the progress
        /// state flips.
        /// </summary>
        public bool bIsContent
        {
            get
            {
                return !ProgressVisibility && null != AccentTileDescription;
            }
        }

        public AccentTileDescItem AccentTileDescription
        {
            get { return _accentTile; }
            set { SetProperty(ref _accentTile, value); }
        }
        /// <summary>
        /// Obiekty wypełniane do list SecondTile
        /// </summary>
        public ObservableCollection<TileBase> CustomTiles
        {
            get { return _customTiles; }
            set { SetProperty(ref _customTiles, value); }
        }


        #endregion Propsbinding

        #region Inicjalizacja

        /// <summary>
        /// Konstruktor
        /// </summary>
        public OrderDetailsFixViewModel()
        {
            // Stays empty in the shown code; RefreshData authorizes cgf[0] only when the list
            // holds an element.
            cgf = new List<ApiBaseObject>();

            // Tags the page under the "more" section for base-class handling.
            _defaultPageTag = GlobalSettings.MORE_TAG;

            NavAvatarButtonIsVisible = false;
        }

        /// <summary>
        /// Przekazanie parametrów przez nawigator
        /// </summary>
        /// <param name="bundle"></param>
        public override void Prepare(NavigationBundle bundle)
        {
            var orderDetailsBundle = bundle as OrderDetailsBundle;

            if (null == orderDetailsBundle)
            {
                return;
            }

            // Bundles of other types leave _order as it was, possibly null, which OnAppearing then
            // treats as no data.
            _order = orderDetailsBundle.OrderDetails;
        }

        /// <summary>
        /// Trigger on appearing event
        /// </summary>
        /// <param name="navigationInParams"></param>
        /// <returns></returns>
        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Coming back from the account code tile skips one refresh; the flag is reset so the
            // next appearance refreshes again.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }

            if (this._order == null)
            {
                // brak danych
                return;
            }

            await RefreshData();

        }


        #endregion Init

        #region Specjals

        /// <summary>
        /// Refresh current product data
        /// </summary>
        /// <param name="authInfo"></param>
        public override async Task RefreshData(string authInfo = null)
        {
            // wljącz progress
            ChangeViewProgressState(true);
            // ProgressVisibility changed, so bIsContent must be re-announced or the view keeps the
            // old content state.
            OnPropertyChanged("bIsContent");

            // jeśli mamy uwierzytelnienie to użytj go
            if (authInfo != null && cgf.Count > 0)
            {
                cgf[0].Authorize(authInfo);
            }

            // 1. pobierz dane dla widoku
            await _apiInterface.GetData(cgf);

            // 2. refresh dla widoku
            await ReloadData();
        }


        /// <summary>
        /// Przeładuj dane w widoku
        /// </summary>
        /// <returns></returns>
        public override async Task ReloadData()
        {
            // Keeps the method async; the tiles come only from _order, not from the API response.
            await Task.FromResult(false);

            AccentTileDescItem accentTile = new AccentTileDescItem();

            #region MAIN TILE IMMEDIATLY AFTER HEADER

            // Each row is added only when its source field is non-empty, so a sparse order yields
            // fewer rows; an order with none gives an empty tile, which still counts as content.
            if (!string.IsNullOrEmpty(_order.Date)) { accentTile.Entries.Add(new TileBase(WordingExtension.Value(Str.vOrderDateFix), _order.Date, "")); };
            if (!string.IsNullOrEmpty(_order.Number)) { accentTile.Entries.Add(new TileBase(WordingExtension.Value(Str.vOrderStateFix), _order.Number, "")); };
            // Gated on Description and shows Description under the description label.
            if (!string.IsNullOrEmpty(_order.Description)) { accentTile.Entries.Add(new TileBase(WordingExtension.Value(Str.vOrderDescriptionFix), _order.Description, "")); };

            #endregion

            AccentTileDescription = accentTile;

            #region GENERUJ INDYWIDUALNE TILE

            // Always replaced with an empty collection, clearing any tiles from a previous order.
            CustomTiles = new ObservableCollection<TileBase>();
            
            #endregion  GENERUJ INDYWIDUALNE TILE


            // zeruj ostatnie dane ładowania
            ChangeViewProgressState(false);
            OnPropertyChanged("bIsContent");
        }


        /// <summary>
        /// Show or hide no data info
        /// </summary>
        /// <param name="isNotEmpty"></param>
        private void ShowNoData(bool isNotEmpty)
        {
            NoDataVisibility = !isNotEmpty;
        }
        #endregion
    }
}
