/*
 * Declares the shared shape of a quick-pay status request and a factory that picks the mobile or
 * fixed-line implementation. The request exposes the rake-off, the one-click flags, the
 * card-deactivation outcome and the card details.
 */
using QuareLix.DataModel.Payments;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
	internal abstract class ManageQuickPayStatusBase : ApiBaseObject
	{
		public abstract decimal RakeOff { get; }
		public abstract bool IsOneClickBlik { get; }
		public abstract bool IsOneClickCard { get; }
		public abstract bool IsDeactivateCardSuccess { get; }

		public abstract CardItem CardInfo { get; }

		public override abstract void SetOutData(object outData, bool cached = false);

		public ManageQuickPayStatusBase(string appVersion) : base(appVersion)
		{

		}

		public ManageQuickPayStatusBase(string appVersion, string msisdn) : base(appVersion, msisdn)
		{

		}

		public static ManageQuickPayStatusBase CreateRequest(UserType type, string msisdn = "", bool deactivateCard = false)
		{
			// Non-MOBILE types get the fixed-line request; msisdn goes only to the mobile one,
			// while deactivateCard goes to both.
			if (type == UserType.MOBILE)
				return new Mob.ManageQuickPayStatus(msisdn, deactivateCard);
			else
				return new Fix.ManageQuickPayStatus(deactivateCard);
		}
	}
}
