/*
 * Decides whether offer screens may be shown by combining contract and address data loaded through
 * IApiInterface with transaction rows stored in IDataBase. Each check returns false at the first
 * condition that fails. CanShowOneClickOffers also empties the one-click transaction table when it
 * returns true, so calling it changes stored data.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;

namespace QuareLix.Utils
{
	public class OffersHelper
	{
		public static async Task<bool> CanShowOneClickOffers(IApiInterface apiInterface, IDataBase dataBase)
		{
			var dataContract = apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
			// Data with a nonzero error code still passes when it is flagged as cached.
			if (dataContract == null || (dataContract.ApiDataError.ErrorCode != 0 && !dataContract.ApiDataError.CachedData))
			{
				return false;
			}

			var transactions = await dataBase.ReadTable<OneClickOfferTransaction>();
			// A transaction dated within the last 3 days blocks the offer. For example, one from
			// 2.5 days ago gives TotalDays 2.5, which is at most 3, so the method returns false
			// and the table is left as it is.
			if (transactions.Any(t => (DateTime.Now - t.Date).TotalDays <= 3))
			{
				return false;
			}

			// Now remove all entries
			await dataBase.Remove(transactions);
			
			// Reached only when every stored transaction is older than 3 days, and those rows have
			// just been removed.
			return true;
		}

		public static bool CanShowSpecialOffers(IApiInterface apiInterface, IDataBase dataBase)
		{
			var dataContract = apiInterface.LoadData(ApiDataTypes.M_GET_CONTRACT_DATA) as GetContractData;
			// Do not show offers when data cache is EMPTY (nulled already)
			// as we don't know user type then.
			if (dataContract == null || (dataContract.ApiDataError.ErrorCode != 0 && !dataContract.ApiDataError.CachedData))
			{
				return false;
			}

			// Check if user has set e-invoices and active E-mail only
			
			if (string.IsNullOrEmpty(dataContract.Invoice?.email) ||
			    dataContract.EInvoiceType != MobileEInvoiceType.Email)
			{
				return false;
			}
			
			// Check if user has current address

			var dataAddressesContract = apiInterface.LoadData(ApiDataTypes.M_GET_ADDRESSES) as GetAddresses;
			// Same error and cache rule as for the contract data above.
			if (dataAddressesContract == null || (dataAddressesContract.ApiDataError.ErrorCode != 0 && !dataAddressesContract.ApiDataError.CachedData))
			{
				return false;
			}
			
			if (dataAddressesContract.AddressList == null)
			{
				return false;
			}
			
			// Needs at least one address whose type list contains addressTypesAddressType.Item1;
			// addresses with a null type list are passed over.
			if (dataAddressesContract.AddressList.Any(a => a.addressTypes != null && a.addressTypes.Any(t => t == DataModel.Api.ApiRawObjects.Teldero.addressTypesAddressType.Item1)) == false)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// apiInterface is not used here. Only the acquisition table decides, and any stored row
		/// with the same offerId blocks the offer whatever its date.
		/// </summary>
		public static async Task<bool> CanShowAcquisition(IApiInterface apiInterface, IDataBase dataBase, int offerId)
		{
			// Check if user has visited website already or not

			var ongoingAcquisitions = await dataBase.ReadTable<OneClickOfferAcquisitionTransaction>();
			if (ongoingAcquisitions.Any(t => t.OfferId == offerId))
			{
				return false;
			}

			return true;
		}
		
		public static async Task<bool> CanShowAcquisitionWithInternet(IApiInterface apiInterface, IDataBase dataBase)
		{
			var dataAcquisitionContract = await dataBase.ReadTable<OneClickOfferAcquisitionTransaction>();
			// Only rows that have CheckDate set and are dated within 3 days block the offer; rows
			// without CheckDate never do.
			if (dataAcquisitionContract.Any(t => (DateTime.Now - t.Date).TotalDays <= 3 && t.CheckDate))
			{ return false; }

			return true;
		}
	}
}
