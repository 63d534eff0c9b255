/*
 * Shows and changes how a mobile contract's invoices are delivered, by portal or by email.
 * RefreshData fetches the contract data and ReloadData reads the stored result into
 * InitialEmailText and CurrentType, while back navigation only reloads what is stored.
 * ActionInternal sends the chosen setting, updates the shown state itself on success and
 * invalidates the stored contract data so the next fetch returns the new setting.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Utils;
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.ViewModel.Mob
{
	public class EInvoiceMobViewModel : EInvoiceCommonViewModel
	{
		public ICommand bPayAllOnlineCommand { get; protected set; }

		public EInvoiceMobViewModel()
		{
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.INVOICE_TAG;
		}

		internal override async Task OnAppearing(object lNavigationInParams)
		{
			await base.OnAppearing(lNavigationInParams);

			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				return;
			}
			// The refreshing state is switched off again at the end of ReloadData.
			Refreshing(true);
			if (IsBack)
			{
				await ReloadData();
			}
			else
			{
				await RefreshData();
			}
		}

		public override async Task RefreshData(string lAuthInfo = null)
		{
			var api = new GetContractData(LastUsedProduct.mSecondApiId);
			if (lAuthInfo != null) api.Authorize(lAuthInfo);
			cgf.Clear();
			cgf.Add(api);
			await _apiInterface.GetData(api);
			await ReloadData();
		}

		public override async Task ReloadData()
		{
			await Task.FromResult(false);

			var contractData = _apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;

			// Values are applied on success or from cached data, but ShowError is called in every
			// case.
			if (contractData?.ApiDataError != null && (contractData.ApiDataError.ErrorCode == 0 || contractData.ApiDataError.CachedData))
			{
				InitialEmailText = contractData.Invoice?.email ?? "";
				UpdateEInvoiceType(contractData.EInvoiceType);
			}
			ShowError(contractData);
			_isContentLoaded = true;
			Refreshing(false);
		}

		private void UpdateEInvoiceType(MobileEInvoiceType? type)
		{
			// Any value other than Portal or Email, including null, leaves no option selected.
			switch (type)
			{
				case MobileEInvoiceType.Portal:
					CurrentType = EInvoiceRadioType.Portal;
					break;
				case MobileEInvoiceType.Email:
					CurrentType = EInvoiceRadioType.Email;
					break;
				default:
					CurrentType = null;
					break;
			}
		}


		protected override async void ActionInternal(EInvoiceRadioType radioGroupSelected, string emailText)
		{
			Refreshing(true);
			await _apiInterface.InvalidateCache(ApiDataTypes.M_SET_CONTRACT_DATA);

			var api = new SetContractData(LastUsedProduct.mSecondApiId,
				SetContractData.CreateEInvoiceData(radioGroupSelected == EInvoiceRadioType.Portal, emailText));
			var result = await _apiInterface.GetData(api) as SetContractData;
			if (result != null && result.ApiDataError.ErrorCode == 0)
			{
				// The email text is stored only when email delivery was chosen.
				if (radioGroupSelected == EInvoiceRadioType.Email)
				{
					InitialEmailText = emailText;
				}
				CurrentType = radioGroupSelected;
				await _apiInterface.InvalidateCache(ApiDataTypes.M_GET_CONTRACT_DATA);
			}
			else
			{
				// On failure the shown setting stays as it was and only the error is shown.
				ShowError(result, false);
			}
			Refreshing(false);
		}
	}
}
