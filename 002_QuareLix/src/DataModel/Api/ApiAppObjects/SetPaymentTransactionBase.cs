/*
 * Declares the shared shape of a payment-transaction request, whose result carries a payment id, a
 * payment link, a status and a bank list. A factory builds the mobile or fixed-line implementation
 * from the same arguments.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Payments;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
	internal abstract class SetPaymentTransactionBase : ApiBaseObject
	{
		public abstract string PaymentId { get; }
		public abstract string PaymentLink { get; }
		public abstract PaymentStatusType Status { get; }
		public abstract List<BankItem> BankList { get; }

		public override abstract void SetOutData(object outData, bool cached = false);


		public SetPaymentTransactionBase(string appVersion) : base(appVersion)
		{

		}

		public SetPaymentTransactionBase(string appVersion, string msisdn) : base(appVersion, msisdn)
		{

		}

		/// <summary>
		/// Every optional argument defaults to null and is passed on unchanged; any UserType other
		/// than MOBILE selects the fixed-line request.
		/// </summary>
		public static SetPaymentTransactionBase CreateRequest(UserType type, string accountId, List<string> invoiceIdToPaidList, 
			PaymentMethodType? paymentType = null, string authorizationCode = null,
			OneClickType? oneClick = null, string blikAMKey = null)
		{
			if (type == UserType.MOBILE)
				return new Mob.SetPaymentTransaction(accountId, invoiceIdToPaidList, paymentType, authorizationCode, oneClick, blikAMKey);
			else
				return new Fix.SetPaymentTransaction(accountId, invoiceIdToPaidList, paymentType, authorizationCode, oneClick, blikAMKey);
		}
	}
}
