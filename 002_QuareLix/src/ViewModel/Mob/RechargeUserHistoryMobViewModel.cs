/*
 * Loads and lists the recharge history of the last used product. The constructor queues a single
 * GetRechargeHistory request in cgf. RefreshData hides the content, runs that request through
 * _apiInterface.GetData and then calls ReloadData. ReloadData reads the result back with LoadData,
 * turns each recharge into an entry with an amount and labelled rows, and sets the no-data and
 * content flags from the result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Tiles;
using QuareLix.ViewModel.Mob;


namespace QuareLix.ViewModel.Mob
{
    public class RechargeUserHistoryMobViewModel : BaseViewModel
    {
        private bool mContentVisibility = false;
        private bool mNoDataVisibility = false;
        private ObservableCollection<RechargeHistoryEntry> mRechargesList = new ObservableCollection<RechargeHistoryEntry>();

        public bool bContentVisibility
        {
            get => mContentVisibility;
            set => SetProperty(ref mContentVisibility, value);
        }

        public bool NoDataVisibility
        {
            get => mNoDataVisibility;
            set => SetProperty(ref mNoDataVisibility, value);
        }

        public ObservableCollection<RechargeHistoryEntry> bRechargesList
        {
            get => mRechargesList;
            set => SetProperty(ref mRechargesList, value);
        }

        public RechargeUserHistoryMobViewModel()
        {
            // The request is built once, with the product id as it is at construction, and is
            // reused on every refresh.
            cgf = new List<ApiBaseObject>() { new GetRechargeHistory(LastUsedProduct.mSecondApiId) };
            _defaultPageTag = GlobalSettings.RECHARGES_TAG;
        }

        internal override async Task OnAppearing(object lNavigationInParams)
        {
            await base.OnAppearing(lNavigationInParams);
            // Returning from the account code tile skips the refresh and keeps the list already
            // shown.
            if (IsFromAccountCodeTile)
            {
                IsFromAccountCodeTile = false;
                return;
            }
            await RefreshData();
        }

        public override async Task RefreshData(string lAuthInfo = null)
        {
            // Progress is shown and both content and no-data are hidden before the fetch, so
            // states from an earlier load are not visible while it runs.
            ChangeViewProgressState(true);
            NoDataVisibility = false;
            bContentVisibility = false;
            await _apiInterface.GetData(cgf);
			await ReloadData();
        }

        public override async Task ReloadData()
        {
            // This is an already-completed task, so the method continues without yielding.
            await Task.FromResult(false);

            // The list is built aside and assigned in one step further down; when data is missing
            // or failed, the screen gets an empty list.
            var lRechargesList = new ObservableCollection<RechargeHistoryEntry>();
            GetRechargeHistory lData = _apiInterface.LoadData(ApiDataTypes.M_GET_RECHARGE_HISTORY) as GetRechargeHistory;
            if (lData != null)
            {
                // Cached data is accepted even when the error code is non-zero.
                if (lData.ApiDataError.ErrorCode == 0 || lData.ApiDataError.CachedData)
                {
                    // A null list counts as no data. When lData is null or failed,
                    // NoDataVisibility keeps its earlier value, which is false after RefreshData.
                    if (lData.RechargeList == null)
					{
                        NoDataVisibility = true;
					}
                    else
                    {
                        NoDataVisibility = (lData.RechargeList.Count == 0);

                        foreach (RechargeDetail recharge in lData.RechargeList)
                        {
                            var lLabelledValues = new List<LabeledValueItem>();
                            // The type row is added only when mRechargedBy has text, while the
                            // date row, formatted day.month.year, is always added; so an entry has
                            // one or two rows.
                            if (!string.IsNullOrWhiteSpace(recharge.mRechargedBy))
                                lLabelledValues.Add(new LabeledValueItem(Str.RechargeHistoryPageEntryType.Value(), recharge.mRechargedBy));
                            lLabelledValues.Add(new LabeledValueItem(Str.RechargeHistoryPageEntryDate.Value(), recharge.mRechargeDate.ToString("dd.MM.yyyy")));

                            lRechargesList.Add(
                                new RechargeHistoryEntry()
                                {
                                    Value = Str.MiscCurrency.Value(recharge.mAmount),
                                    bLabelledValues = lLabelledValues
                                });
                        };
                    }
                }
            }

            // The content flag is computed after ShowError(lData), so it reads ErrorVisibility as
            // left by that call.
            ShowError(lData);
            bRechargesList = lRechargesList;
            // An error hides the content, and so does an empty list, because NoDataVisibility is
            // then true; three entries with no error make it true.
            bContentVisibility = !ErrorVisibility && !NoDataVisibility;
            ChangeViewProgressState(false);
        }
    }


    /// <summary>
    /// One row of the history list: Value holds the formatted amount, and bLabelledValues holds the
    /// type and date rows.
    /// </summary>
    public class RechargeHistoryEntry
    {
        public string Value { get; set; }
        public List<LabeledValueItem> bLabelledValues { get; set; }
    }
}
