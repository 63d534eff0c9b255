/*
 * Defines the JSON shapes exchanged with the ODE offer service and the related order calls,
 * serialized and deserialized with Newtonsoft.Json. An incoming product carries its attributes as
 * a list of name and value pairs plus a validity window, and AppObjectOfferProduct later turns
 * these into typed fields. Outgoing post bodies mark optional strings with
 * NullValueHandling.Ignore, so unset values are left out of the JSON instead of being sent as
 * null.
 */
using System.Collections.Generic;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiJson.ODE
{
	public class ApiOdePartnerOfferList
	{
		public ApiOdeProduct product { get; set; }
	}

	public class ApiOdeProduct
	{
		public int id { get; set; }
		public List<ApiOdeProductChar> prodChar { get; set; }
		public ApiOdeValidFor validFor { get; set; }
	}

	public class ApiOdeValidFor
	{
		/// <summary>
		/// Kept as text. AppObjectOfferProduct parses both with the exact format yyyy-MM-dd
		/// HH:mm:ss, and a blank value leaves the matching date null.
		/// </summary>
		public string sDT { get; set; }
		public string eDT { get; set; }
	}

	public class ApiOdeProductChar
	{
		public string n { get; set; }
		/// <summary>
		/// Typed as object because the value can arrive as a string, a number or a nested JSON
		/// object; AppObjectOfferProduct.GetValue matches pairs on n and converts v.
		/// </summary>
		public object v { get; set; }
	}

	public class ApiOdePostJson
	{
		/// <summary>
		/// This property has no Ignore handling and is not nullable, so it is always written, as 0
		/// when unset.
		/// </summary>
		public int isLogged { get; set; }

		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string msisdn { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string segment { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string[] assents { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string key { get; set; }

		/// <summary>
		/// Both defaults are read from GlobalSettings when the object is created; setting either to
		/// null drops it from the JSON.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string versionOS { get; set; } = GlobalSettings.OdePlatformName;
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string appVer { get; set; } = GlobalSettings.AppVersionForApi;
	}

	public class ApiOdeVoucherPostJson
	{
		public int id { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string msisdn { get; set; }
	}

	public class ApiSZOPostJson
	{
		public string appVersion { get; set; }
		public string customerType { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string msisdn { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string platform { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string accountId { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string productNumber { get; set; }
	}

	public class ApiRegisterCustomerOrderPostJson
	{
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string msisdn { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string offerID { get; set; }
		[Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string telID { get; set; }
	}
	
	/// <summary>
	/// Adds no members of its own to ApiBaseJsonObject.
	/// </summary>
	public class ApiRegisterCustomerOrderResult : ApiBaseJsonObject
	{

	}
}
