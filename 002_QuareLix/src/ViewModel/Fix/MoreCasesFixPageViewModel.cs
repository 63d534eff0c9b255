using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using PCLStorage;

namespace QuareLix.ViewModel.Fix
{
    /// <summary>
    /// Lists the customer's cases newest first and shows a no-data hint when the loaded list is
    /// empty.
    /// </summary>
    public class MoreCasesFixPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Kolekcja zgłoszeń
        /// </summary>
        private ObservableCollection<CaseDetailsFix> _Cases = new ObservableCollection<CaseDetailsFix>();

        #region Bindindg props

        /// <summary>
        /// Brak danych?
        /// </summary>
        private bool _NoDataVisibility;

        public bool NoDataVisibility
        {
            get { return _NoDataVisibility; }
            set { SetProperty(ref _NoDataVisibility, value); }
        }

        public ObservableCollection<CaseDetailsFix> Cases
        {
            get { return (_Cases); }
            set { SetProperty(ref _Cases, value); }
        }
        #endregion

        /// <summary>
        /// Domyślny konstruktor
        /// 
        /// </summary>
        public MoreCasesFixPageViewModel()
        {
            // Requests accumulate here: each RefreshData appends another GetCases, and the list is
            // replaced with whatever GetData returns.
            cgf = new List<ApiBaseObject>();

            NavAvatarButtonIsVisible = false;
        }

        /// <summary>
        /// Trigger on appearing event
        /// </summary>
        /// <param name="lNavigationInParams"></param>
        /// <returns></returns>
        internal override async Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);

            await RefreshData();
        }


        /// <summary>
        /// Refresh current product data
        /// </summary>
        /// <param name="lAuthInfo"></param>
        public override async Task RefreshData(string lAuthInfo = null)
        {
            // The progress state is cleared only at the end of ReloadData, so a refresh always
            // ends by calling it.
            ChangeViewProgressState(true);

            // 1. zgłoszenia
            cgf.Add(
                new GetCases(
                )
                );

            cgf = await _apiInterface.GetData(cgf);

            // 2. Refresh dla widoku
            await ReloadData();
        }


        /// <summary>
        /// Przeładuj dane w widoku
        /// </summary>
        /// <returns></returns>
        public override async Task ReloadData()
        {
            // Keeps the method async with no real await; the data is read from what GetData
            // stored, not fetched here.
            await Task.FromResult(false);

            GetCases gc = _apiInterface.LoadData(ApiDataTypes.F_GET_CASES) as GetCases;

            #region 1. ZAMÓWIENIA
            if (gc != null)
            {
                List<CaseDetailsFix> lCases = gc.GetCasesList();

                // aktualizuj
                // jeśli bez błędu lub z cache
                if (gc.ApiDataError.ErrorCode == 0 || gc.ApiDataError.CachedData == true)
                {
                    if (lCases != null)
                    {
                        // indicate no data
                        ShowNoData(lCases.Any());

                        // add new collection
                        var result = from x in lCases
                                     orderby x.mDate descending
                                     select x;


                        // A new collection is assigned instead of editing the old one, so bindings
                        // get one change notification for the whole sorted list.
                        Cases = new ObservableCollection<CaseDetailsFix>(result);
                    }
                }
            }
            #endregion 
            #region 7. GŁÓWNE KOMUNIKATY
            // sprawdz i obsłuż błędy
            ShowError(gc, false);
            #endregion 7. GŁÓWNE KOMUNIKATY

            // zeruj ostatnie dane ładowania
            ChangeViewProgressState(false);
        }

        /// <summary>
        /// Show or hide no data info
        /// </summary>
        /// <param name="isNotEmpty"></param>
        private void ShowNoData(bool isNotEmpty)
        {
            NoDataVisibility = !isNotEmpty;
        }
    }
}
