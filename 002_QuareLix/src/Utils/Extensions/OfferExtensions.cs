/*
 * Maps each known OfferType to a fixed analytics category label. Any other value gives an empty
 * string, so a newly added OfferType needs its own case to be reported under a label.
 */
using QuareLix.Enums;

namespace QuareLix.Utils.Extensions
{
	public static class OfferExtensions
	{
		public static string ToAnalyticCategory(this OfferType offerType)
		{
			// The labels are literal text; changing one changes the category sent with the
			// analytics data.
			switch (offerType)
			{
				case OfferType.OneClickOfferRetention: return "Ret Paczka";
				case OfferType.Preretention: return "Preret";
				case OfferType.OneClickOfferTariff: return "RetTaryfa";
				case OfferType.OneClickOfferTariffAcquisition: return "AkwTaryfa";
				case OfferType.OneClickOfferAcquisition: return "new Voice";
				case OfferType.OneClickOfferAcquisitionTo2U: return "new Internet 2U";
				case OfferType.OneClickRetentionVoiceTo2U: return "Ret Voice 2U";
				case OfferType.OneClickRetentionVoiceTo4U: return "Ret Voice 4U";
				case OfferType.OneClickOfferAcquisitionTo4U: return "new 4U";
				case OfferType.OneClickRetention2U: return "Ret 2U";
				case OfferType.OneClickRetention2UNewSpeed: return "Ret 2U speedup";
				case OfferType.Questionnaire: return "Ankieta";
				default:
					{
						return string.Empty;
					}
			}
		}
	}
}
