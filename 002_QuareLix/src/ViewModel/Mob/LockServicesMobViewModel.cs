/*
 * Lists invoice summaries handed over by navigation and, when the user confirms, sends a single
 * register-payment request. On success it refreshes contract data and shows an alert whose close
 * action returns to the dashboard. Prepare stores the invoices and title from the bundle, and
 * OnAppearing turns them into colour-striped tiles. UnlockDeclarationCmd runs RefreshData, which
 * rebuilds and sends the request list cgf and then hands over to ReloadData to evaluate the stored
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.DataModel.Api;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using Xamarin.Forms;
using QuareLix.Controls;

namespace QuareLix.ViewModel.Mob
{
    public class LockServicesMobViewModel : BaseViewModel
    {
        private string _description;
        private string _subTitle;
        private string _subTitleValue;
        private ObservableCollection<TileWithColor> _entries = new ObservableCollection<TileWithColor>();
        /// <summary>
        /// Assigned only by Prepare; if no ServicesBundle ever arrives it stays null and
        /// OnAppearing publishes an empty Entries list.
        /// </summary>
        private IEnumerable<CoverPageDetail> _coverPageList;

        public ObservableCollection<TileWithColor> Entries
        {
            get => _entries;
            set => SetProperty(ref _entries, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string SubTitle
        {
            get => _subTitle;
            set => SetProperty(ref _subTitle, value);
        }

        public string SubTitleValue
        {
            get => _subTitleValue;
            set => SetProperty(ref _subTitleValue, value);
        }

        public ICommand UnlockDeclarationCmd { get; protected set; }
        public ICommand BackCmd { get; protected set; }

        public LockServicesMobViewModel()
        {
            // Seeds cgf with one request for the last used product; RefreshData clears and
            // rebuilds it before each send, so this instance is not the one sent.
            cgf = new List<ApiBaseObject> { new RegisterPayment(LastUsedProduct.mSecondApiId), };

            // The command calls RefreshData without authInfo, so the loop that authorizes requests
            // is skipped on this path.
            UnlockDeclarationCmd = new Command(async () => await RefreshData());
            BackCmd = new Command(() => App.ShowMainScreen<DashboardPage>());
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type is ignored, leaving the previous invoices and subtitle in
            // place.
            if (!(bundle is ServicesBundle serviceBundle)) return;

            _coverPageList = serviceBundle.Invoices;
            SubTitleValue = serviceBundle.Title;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // On return from the account-code tile the flag is reset and the tiles are not
            // rebuilt; the method waits 50 ms and leaves.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                await Task.Delay(50);
                return;
            }

            SubTitle = Str.PageInvoicesEntryRemaining.Value();
            // The date placeholder is today's date plus seven days as dd.MM.yyyy; AddDays carries
            // over month and year ends.
            Description = Str.MobileServicesLockDeclarationDescription.Value(DateTime.Now.Date.AddDays(7).ToString("dd.MM.yyyy"));

            //Map data from cover page model
            var list = new List<TileWithColor>();
            if (_coverPageList != null)
            {
                // The counter drives striping: tiles at indexes 0, 2, 4 get the ColorThemeBox
                // resource colour, and tiles at 1, 3, 5 are transparent.
                var counter = 0;
                foreach (var cp in _coverPageList)
                {
                    var t = new TileWithColor()
                    {
                        Color = counter % 2 == 0 ? Common.GetResources<Color>("ColorThemeBox") : Color.Transparent
                    };

                    // Each tile holds three label/value rows, in order: full amount as currency,
                    // document date, document number.
                    t.Entries.Add(new TileBase(Str.PageInvoiceDetailsLabelFullAmount.Value(), Str.MiscCurrency.Value(cp.mAmount), ""));

                    t.Entries.Add(new TileBase(Str.PageInvoiceDetailsDocumentDateLabel.Value(), cp.mDocumentDate.ToString("dd.MM.yyyy"), ""));
                    t.Entries.Add(new TileBase(Str.PageInvoiceDetailsLabelDocumentNumber.Value(), cp.mNumber, ""));

                    list.Add(t);

                    counter++;
                }
            }

            // The whole collection is replaced, so the view gets one Entries change instead of one
            // per tile.
            Entries = new ObservableCollection<TileWithColor>(list);
            ChangeViewProgressState(false);
        }

        public override async Task RefreshData(string authInfo = null)
        {
            ChangeViewProgressState(true);

            // Drops any stored register-payment result first, so the LoadData call in ReloadData
            // can only see the response to this request.
            _apiInterface.RemoveDataForCurrentSession(ApiDataTypes.M_REGISTER_PAYMENT);

            cgf.Clear();
            cgf.Add(new RegisterPayment(LastUsedProduct.mSecondApiId));

            if (authInfo != null)
            {
                foreach (var r in cgf)
                {
                    r.Authorize(authInfo);
                }
            }

            // GetData's returned list replaces cgf.
            cgf = await _apiInterface.GetData(cgf);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            bool success = false;
            var regHeader = _apiInterface.LoadData(ApiDataTypes.M_REGISTER_PAYMENT) as RegisterPayment;
            // Success requires a response with error code 0. Contract data is then invalidated and
            // fetched again, in that order, so the refetch does not come from cache.
            if (regHeader != null && regHeader.ApiDataError.ErrorCode == 0)
            {
                //invalidate account data cache
                await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_CONTRACT_DATA);

                //trigger account data reloading
                await _apiInterface.GetData(_apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA));

                success = true;
            }
            // Called on both outcomes, including when regHeader is null.
            ShowError(regHeader);

            ChangeViewProgressState(false);

            if (success)
            {
                // The alert's close callback runs BackCmd, which opens the dashboard page.
                await DisplayAlert(Str.MobileServicesLockDeclarationSuccess.Value(), Str.MobileServicesLockDeclarationSuccessTitle.Value().FirstLetterToUpper(), Str.CLOSE.Value(), null, () =>
                {
                    BackCmd?.Execute(null);
                });
            }
        }
    }
}
