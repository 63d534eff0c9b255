/*
 * Declares the shared shape of a payment-status request (a status and its description) plus a
 * factory that builds the mobile or the fixed-line version.
 */
using QuareLix.DataModel.Payments;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
	internal abstract class GetPaymentStatusBase : ApiBaseObject
	{
		public abstract PaymentStatusType Status { get; }
		public abstract string StatusDescription { get; }

		public override abstract void SetOutData(object outData, bool cached = false);

		public GetPaymentStatusBase(string appVersion) : base(appVersion)
		{

		}

		public GetPaymentStatusBase(string appVersion, string msisdn) : base(appVersion, msisdn)
		{

		}

		public static GetPaymentStatusBase CreateRequest(UserType type, string paymentId, string msisdn = "")
		{
			// Every type other than MOBILE gets the fixed-line request, which receives no msisdn.
			if(type == UserType.MOBILE)
				return new Mob.GetPaymentStatus(msisdn, paymentId);
			else
				return new Fix.GetPaymentStatus(paymentId);
		}
	}
}
