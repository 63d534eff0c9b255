/*
 * Shows the tariff of the last used product: plan title, description, bonuses and customer groups,
 * with groups split into convergence-set and regular lists. RefreshData needs contract data
 * already available through LoadData and a non-null TmCode. It builds three requests on the first
 * call, fetches them and then calls ReloadData. ReloadData reads each result back, rebuilds the
 * tile collections and derives every visibility flag from their contents. If the contract data is
 * missing, failed without a cache, or has no TmCode, progress stops and the error is shown for the
 * contract data type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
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
	public class TariffMobViewModel : BaseViewModel
	{
		private string _tariffDesc = string.Empty;
		private string _tariffTitle = string.Empty;
		private string _tariffPlanName;

		private bool _tariffDescVisibility;
		private bool _convergenceSetElementVisibility;
		private bool _groupsTileElementsVisibility;
		private bool _bonusesGroupVisibility;

		private ObservableCollection<ItemTile<TileWithCommand>> _groupsTileElements = new ObservableCollection<ItemTile<TileWithCommand>>();
		private ObservableCollection<ItemTile<TileWithCommand>> _convergenceSetElement = new ObservableCollection<ItemTile<TileWithCommand>>();
		private ObservableCollection<BonusTile> _bonusesGroup = new ObservableCollection<BonusTile>();

		public string TariffDesc
		{
			get => _tariffDesc;
		    set => SetProperty(ref _tariffDesc, value);
		}

		public string TariffTitle
		{
			get => _tariffTitle;
		    set => SetProperty(ref _tariffTitle, value);
		}

		public bool TariffDescVisibility
		{
			get => _tariffDescVisibility;
		    set => SetProperty(ref _tariffDescVisibility, value);
		}

		public ObservableCollection<ItemTile<TileWithCommand>> GroupsTileElements
		{
			get => _groupsTileElements;
		    set => SetProperty(ref _groupsTileElements, value);
		}

		public bool GroupsTileElementsVisibility
		{
			get => _groupsTileElementsVisibility;
		    set => SetProperty(ref _groupsTileElementsVisibility, value);
		}

		public bool ConvergenceSetElementVisibility
		{
			get => _convergenceSetElementVisibility;
		    set => SetProperty(ref _convergenceSetElementVisibility, value);
		}

		public bool BonusesGroupVisibility
		{
			get => _bonusesGroupVisibility;
		    set => SetProperty(ref _bonusesGroupVisibility, value);
		}

		public ObservableCollection<ItemTile<TileWithCommand>> ConvergenceSetElement
		{
			get => _convergenceSetElement;
		    set => SetProperty(ref _convergenceSetElement, value);
		}

		public ObservableCollection<BonusTile> BonusesGroup
		{
			get => _bonusesGroup;
		    set => SetProperty(ref _bonusesGroup, value);
		}

		public TariffMobViewModel()
		{
			// Starts empty and is filled on the first RefreshData that finds a TmCode.
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.ACCOUNT_TAG;
			NavAvatarButtonIsVisible = false;
		}

		public override async Task RefreshData(string authInfo = null)
		{
			ChangeViewProgressState(true);

			var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

		    if (contractData != null && (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData))
		    {
		        if (contractData.TmCode != null)
		        {
		            // The requests are created only once, so the TmCode and product id from the
		            // first call are reused on later refreshes.
		            if (cgf.Count == 0)
		            {
		                cgf.Add(new GetDescription(LastUsedProduct.mSecondApiId, contractData.TmCode,  productRequestType.rateplan));
		                cgf.Add(new GetBonuses(LastUsedProduct.mSecondApiId));
		                cgf.Add(new GetCustomerGroups(LastUsedProduct.mSecondApiId));
		            }
		            // On the first call, index 0 is the GetDescription request; later calls use
		            // the first item of the list GetData returned.
		            if (authInfo != null)
		                cgf[0].Authorize(authInfo);

                    // cgf is replaced by the returned list, and that list is what later refreshes
                    // reuse.
                    cgf = await _apiInterface.GetData(cgf);
					// Stored so that ReloadData can use it as the title.
					_tariffPlanName = contractData.TraiffPlanName;
					// Cleared before reloading, so when no bonus list comes back the group stays
					// empty instead of keeping old tiles.
					BonusesGroup = new ObservableCollection<BonusTile>();
					await ReloadData();
		            return;
		        }
		    }
            
			// Reached only when the contract data check or the TmCode check fails; the success
			// path returns above.
			ChangeViewProgressState(false);
			ShowError(contractData, true, ApiDataTypes.M_GET_CONTRACT_DATA);
        }

		public override async Task ReloadData()
		{
			await Task.FromResult(false);

			// Fresh collections on each reload; the group loop below adds its tiles into these new
			// instances.
			GroupsTileElements = new ObservableCollection<ItemTile<TileWithCommand>>();
			ConvergenceSetElement = new ObservableCollection<ItemTile<TileWithCommand>>();

			var lDescriptionData = _apiInterface.LoadData(ApiDataTypes.M_GET_DESCRIPTION) as GetDescription;
			if (lDescriptionData != null)
			{
				if (lDescriptionData.ApiDataError.ErrorCode == 0 || lDescriptionData.ApiDataError.CachedData)
				{
				    // The title is set only together with a successful or cached description.
				    TariffTitle = _tariffPlanName.FirstLetterToUpper();
					// HTML is stripped before capitalizing, and an empty result hides the
					// description.
					TariffDesc = lDescriptionData.Description.StripHTML().FirstLetterToUpper();
				    TariffDescVisibility = !string.IsNullOrEmpty(TariffDesc);
				}
			}
			// Only the description result is passed to ShowError in this method.
			ShowError(lDescriptionData);

			var lBonusData = _apiInterface.LoadData(ApiDataTypes.M_GET_BONUSES) as GetBonuses;
			if (lBonusData != null)
			{
			    var bonuses = new List<BonusTile>();
			    // When Bonuses is null, BonusesGroup is not reassigned and keeps its current
			    // contents.
			    if (lBonusData.Bonuses != null)
                {

                    foreach (var bonusData in lBonusData.Bonuses)
			        {
			            // A bonus without an end date gets a null date string.
			            var tile = new BonusTile(bonusData.mName.FirstLetterToUpper(), bonusData.mEndDate?.ToString("dd.MM.yyyy"));
                        bonuses.Add(tile);
			        }

			        // A header tile goes on top only if there is at least one bonus: two bonuses
			        // give three tiles, the first being the header with a null date, and no
			        // bonuses give an empty group.
			        if (bonuses.Any())
			        {
			            bonuses.Insert(0, new BonusTile(Str.TPMBonuses.Value(), null));
			        }
			        BonusesGroup = new ObservableCollection<BonusTile>(bonuses);
                }
			}

		    var lCustomerGroupsData = _apiInterface.LoadData(ApiDataTypes.M_GET_CUSTOMER_GROUPS) as GetCustomerGroups;

		    // Unlike description and bonuses, customer groups need error code 0; cached data with
		    // an error is not used.
		    if (lCustomerGroupsData != null && lCustomerGroupsData.ApiDataError.ErrorCode == 0)
            {
                if (lCustomerGroupsData.Groups != null)
                {
                    foreach (CustomerGroup lGroup in lCustomerGroupsData.Groups)
                    {
                        var groupTile = new ItemTile<TileWithCommand> { Title = lGroup.mName.FirstLetterToUpper() };

                        // The value row and the end-date row are each optional, so a group tile
                        // can have zero, one or two rows.
                        if (!string.IsNullOrWhiteSpace(lGroup.mValue))
                            groupTile.Entries.Add(new TileWithCommand(Str.TPMRabatValue.Value(), lGroup.mValue));
                        if (lGroup.mEndDate != null)
                            groupTile.Entries.Add(new TileWithCommand(Str.TPMRabatDate.Value(),
                                lGroup.mEndDate.Value.ToString("dd.MM.yyyy")));

                        // Members are added right after their group into the same collection: a
                        // convergence group with two members adds three tiles to
                        // ConvergenceSetElement.
                        if (lGroup.mIsConvergenceSet)
                            ConvergenceSetElement.Add(groupTile);
                        else
                            GroupsTileElements.Add(groupTile);

                        foreach (GroupMember lMember in lGroup.mGroupMembers)
                        {
                            var memberTile = new ItemTile<TileWithCommand> { Title = lMember.mMemberName.FirstLetterToUpper() };
                            // A convergence member always gets a commitment entry, with an empty
                            // label when it has no MSISDN. A regular member gets an MSISDN row
                            // only when one exists, and otherwise has no rows.
                            if (lGroup.mIsConvergenceSet)
							{
								memberTile.Entries.Add(new TileWithCommandCommitment(String.IsNullOrWhiteSpace(lMember.mMemberMsisdn) ? "" : Str.TPMRabatMsisdn.Value(), lMember.mMemberMsisdn, lMember.mMemberCommiment, lMember.mMemberBonusCommiment, lMember.mMemberName));
                            }
							else if (!string.IsNullOrWhiteSpace(lMember.mMemberMsisdn))
							{
								memberTile.Entries.Add(new TileWithCommand(Str.TPMRabatMsisdn.Value(), lMember.mMemberMsisdn));
							}

                            if (lGroup.mIsConvergenceSet)
                                ConvergenceSetElement.Add(memberTile);
                            else
                                GroupsTileElements.Add(memberTile);
                        }

                    }
                }
            }

		    // The flags follow the rebuilt collections, so an empty section is hidden.
		    GroupsTileElementsVisibility = GroupsTileElements.Any();
		    ConvergenceSetElementVisibility = ConvergenceSetElement.Any();
		    BonusesGroupVisibility = BonusesGroup.Any();

			// A pending account code question is shown before the progress indicator is turned
			// off.
			if (_pendingCodeAccountQuestion)
				await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, _pendingCodeAccountMessage);
			ChangeViewProgressState(false);
        }

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			// Returning from the account code tile only clears the flag and skips the refresh.
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				return;
			}
			await RefreshData();
		}
    }
}
