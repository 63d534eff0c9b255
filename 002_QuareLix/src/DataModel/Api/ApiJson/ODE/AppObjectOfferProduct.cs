/*
 * Turns an ODE product, read from JSON, into an offer object that is also stored through SQLite;
 * properties marked Ignore are not stored. The constructor reads each attribute from the product's
 * name and value list with GetValue, which converts whatever JSON type arrived into the requested
 * type or falls back to its default. It then derives the offer Type from the lowercased trade text
 * and parses the validity window into dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Newtonsoft.Json.Linq;
using SQLite;
using Newtonsoft.Json;
using QuareLix.Enums;
using QuareLix.DataModel.DataBase;

namespace QuareLix.DataModel.Api.ApiJson.ODE
{
	public class AppObjectOfferProduct : DataBaseBaseObject
	{
		/// <summary>
		/// Trade values matched in the constructor against the lowercased trade text, each mapping
		/// to one OfferType. They must stay lowercase, since a constant holding an uppercase letter
		/// could never match.
		/// </summary>
		private const string FIBER_OPTIC_SERVICES = "usługi światłowodowe";
		private const string RECOMMENDED = "polecony";
		private const string EXTRA = "oferta specjalna";
		private const string RETENTION_OFFER = "oferta utrzymaniowa";
		private const string ONECLICK = "oneclickoffer";
		private const string RETENTION_2U = "oneclickoffer_retencja2u";
        private const string RETENTION_2U_NEW_SPEED = "oneclickoffer_retencja2u_nowaprędkość";
        private const string RETENTION_TO_2U = "oneclickoffer_retencjavoicedo2u";
		private const string RETENTION_TO_4U = "oneclickoffer_retencjavoicedo4u";
		private const string ACQUISITION_VOICE = "oneclickoffer_akwizycjavoice";
		private const string ACQUISITION_INTERNET_TO_2U = "oneclickoffer_akwizycjainternetdo2u";
		private const string ACQUISITION_VOICE_TO_4U = "oneclickoffer_love4u";
		private const string TARIFF = "oneclickoffer_taryfa";
		private const string TARIFF_ACQUISITION = "oneclickoffer_akwizycjavoice_taryfa";
		private const string PRERETENTION = "oneclickoffer_preretencja";
		private const string QUESTIONNAIRE = "ankieta";
		private const string GROUPED_ACQUISITION_VOICE = "groupoffer_akwizycja_voice";
		private const string GROUPED_RETENTION_VOICE = "groupoffer_retencja_voice";
		private const string GROUPED_ACQUISITION_LOVE = "groupoffer_akwizycja_love";
		private const string GROUPED_RETENTION_LOVE = "groupoffer_retencja_love";
		private const string GROUPED_OTHER = "groupoffer_pozostale";

		public int OfferId { get; set; }
		public string SZOIdentifier { get; set; }
		public string OfferName { get; set; }
		public string OfferInfo { get; set; }
		public string mOfferTrade { get; set; }
		public string mOfferBanner { get; set; }
		public string mOfferBannerType { get; set; }
		public string OfferDetails1 { get; set; }
		public string OfferDetails2 { get; set; }
		public string OfferDetails3 { get; set; }
		public string OfferDetails4 { get; set; }
		public string OfferDetails5 { get; set; }
		public string OfferDetails6 { get; set; }
		public string mLinkText1 { get; set; }
		public string mLinkText2 { get; set; }
		public string mLinkText3 { get; set; }
		public string mLinkText4 { get; set; }
		public string mLink1 { get; set; }
		public string mLink2 { get; set; }
		public string mLink3 { get; set; }
		public string mLink4 { get; set; }
		public bool mIsVoucher { get; set; }
		public bool mIsOrange { get; set; }
		public bool mIsSrodaZOrange { get; set; }
		public bool IsInCalendar { get; set; }
		public bool IsSaved { get; set; }
		public int mPriority { get; set; }
		public DateTime? mStartDate { get; set; }
		public DateTime? mEndDate { get; set; }
		public string mGroupedOfferKey { get; set; }

		[Ignore]
		public bool IsUnblockedOffer { get; set; }

		[Ignore]
		public bool IsGroupedOffer
		{ get { return !String.IsNullOrEmpty(mGroupedOfferKey); } }

		[Ignore]
		public AppObjectRootOfferGeolocation Geolocation { get; set; }

		/// <summary>
		/// Set only by the constructor's trade switch. Instances made with the empty constructor,
		/// or whose trade matches no case, keep the enum's default value, and because of Ignore the
		/// value is not stored with the row.
		/// </summary>
		[Ignore]
		public OfferType Type { get; private set; }

		public string mTel { get; set; }
		public string mEmail { get; set; }

		/// <summary>
		/// Cache key for the offer image: id 42 gives "ode-42", and an id of 0 or below gives null.
		/// </summary>
		[Ignore]
		public string OfferImageIdForCaching
		{
			get
			{
				if (OfferId <= 0)
					return null;

				return "ode-" + OfferId;
			}
		}


		public AppObjectOfferProduct()
		{

		}

		/// <summary>
		/// Every attribute lookup scans product.prodChar, so that list has to be present.
		/// Attributes missing from it leave strings null, mPriority at 0 and Geolocation null.
		/// </summary>
		public AppObjectOfferProduct(ApiOdeProduct product)
		{
			OfferId = product.id;
			OfferName = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_NAME);
			OfferInfo = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_INFO);
			mOfferTrade = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TRADE);
			mOfferBanner = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_BANNER);
			mOfferBannerType = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_BANNER_TYPE);
			OfferDetails1 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_1);
			OfferDetails2 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_2);
			OfferDetails3 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_3);
			OfferDetails4 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_4);
			OfferDetails5 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_5);
			OfferDetails6 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_DETAILS_6);
			mLinkText1 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TEXT_1);
			mLinkText2 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TEXT_2);
			mLinkText3 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TEXT_3);
			mLinkText4 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TEXT_4);
			mLink1 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_LINK_1);
			mLink2 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_LINK_2);
			mLink3 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_LINK_3);
			mLink4 = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_LINK_4);
			// A flag is true only when the attribute text equals PROD_CHAR_TRUE exactly; a missing
			// attribute reads as null and gives false.
			mIsVoucher = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_IS_VOUCHER) == ApiOdeRootObject.PROD_CHAR_TRUE;
			mIsOrange = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_IS_ORANGE) == ApiOdeRootObject.PROD_CHAR_TRUE;
			// Newtonsoft.Json reads a JSON integer as a 64-bit value, which GetValue narrows to
			// int through Convert.ChangeType.
			mPriority = GetValue<int>(product.prodChar, ApiOdeRootObject.PROD_CHAR_PRIORITY);
			mTel = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_TEL);
			mEmail = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_CHAR_EMAIL);
			mGroupedOfferKey = GetValue<string>(product.prodChar, ApiOdeRootObject.PROD_GROUPED_KEY);
			// Geolocation arrives as a nested JSON object and goes through GetValue's JObject
			// branch.
			Geolocation = GetValue<AppObjectRootOfferGeolocation>(product.prodChar, ApiOdeRootObject.PROD_CHAR_GEOLOCATION);

			mIsSrodaZOrange = false;
			IsInCalendar = false;
			IsSaved = false;

			// Classification runs only when the flag read above is set and the trade text is
			// non-empty. Other offers, and trade texts that match no case, keep Type at its
			// default. Lowercasing first makes the match ignore the casing in the feed.
			if (mIsOrange && !String.IsNullOrEmpty(mOfferTrade))
			{
				switch (mOfferTrade.ToLower())
				{
					case FIBER_OPTIC_SERVICES: Type = OfferType.FTTHOffer; break;
					case RECOMMENDED: Type = OfferType.RecommendedOffer; break;
					case EXTRA: Type = OfferType.ExtraOffer; break;
					case RETENTION_OFFER: Type = OfferType.RetentionOffer; break;
					case ONECLICK: Type = OfferType.OneClickOfferRetention; break;
					case RETENTION_2U: Type = OfferType.OneClickRetention2U; break;
                    case RETENTION_2U_NEW_SPEED: Type = OfferType.OneClickRetention2UNewSpeed; break;
                    case RETENTION_TO_2U: Type = OfferType.OneClickRetentionVoiceTo2U; break;
					case RETENTION_TO_4U: Type = OfferType.OneClickRetentionVoiceTo4U; break;
					case ACQUISITION_INTERNET_TO_2U: Type = OfferType.OneClickOfferAcquisitionTo2U; break;
					case ACQUISITION_VOICE_TO_4U: Type = OfferType.OneClickOfferAcquisitionTo4U; break;
					case ACQUISITION_VOICE: Type = OfferType.OneClickOfferAcquisition; break;
					case TARIFF: Type = OfferType.OneClickOfferTariff; break;
					case TARIFF_ACQUISITION: Type = OfferType.OneClickOfferTariffAcquisition; break;
					case PRERETENTION: Type = OfferType.Preretention; break;
					case QUESTIONNAIRE: Type = OfferType.Questionnaire; break;
					case GROUPED_RETENTION_LOVE: Type = OfferType.GroupedRetentionOneClickOfferLove; break;
					case GROUPED_ACQUISITION_LOVE: Type = OfferType.GroupedAcqusitionOneClickOfferLove; break;
					case GROUPED_RETENTION_VOICE: Type = OfferType.GroupedRetentionOneClickOfferVoice; break;
					case GROUPED_ACQUISITION_VOICE: Type = OfferType.GroupedAcqusitionOneClickOfferVoice; break;
					case GROUPED_OTHER: Type = OfferType.GroupedOther; break;
				}
			}

			// A blank or missing bound leaves its date null. A non-blank value in any format other
			// than yyyy-MM-dd HH:mm:ss makes ParseExact throw out of the constructor.
			if (!string.IsNullOrWhiteSpace(product.validFor.eDT))
				mEndDate = DateTime.ParseExact(product.validFor.eDT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

			if (!string.IsNullOrWhiteSpace(product.validFor.sDT))
				mStartDate = DateTime.ParseExact(product.validFor.sDT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Finds the first pair whose name equals lProdCharName and converts its value to T. It
		/// tries, in order: a direct cast when the value already is a T, JSON deserialization when
		/// it is a JObject, and Convert.ChangeType otherwise. A missing pair, a null value, a
		/// failed deserialization or an InvalidCastException each give default(T). Example: the
		/// string "7" requested as int becomes 7 through ChangeType.
		/// </summary>
		private T GetValue<T>(List<ApiOdeProductChar> lProdChar, string lProdCharName)
		{
			ApiOdeProductChar x = lProdChar.FirstOrDefault(t => t.n == lProdCharName);

			object value = x == null ? null : x.v;

			if (value == null)
				return default(T);

			if (value is T)
				return (T)value;

			if (value is JObject)
			{
				try
				{
					// Round-trips the JObject through its JSON text so Newtonsoft.Json can build
					// T, for example AppObjectRootOfferGeolocation.
					return JsonConvert.DeserializeObject<T>(value.ToString());
				}
				catch (Exception)
				{
					return default(T);
				}
			}
			else
			{
				try
				{
					return (T)Convert.ChangeType(value, typeof(T));
				}
				catch (InvalidCastException)
				{
					return default(T);
				}
			}
		}
	}

	/// <summary>
	/// Shape of the geolocation attribute: an object holding a list of entries, each with double x
	/// and y and an integer r.
	/// </summary>
	public class AppObjectRootOfferGeolocation
	{
		public List<AppObjectOfferGeolocation> geolocation { get; set; }
	}

	public class AppObjectOfferGeolocation
	{
		public double y { get; set; }
		public double x { get; set; }
		public int r { get; set; }
	}
}
