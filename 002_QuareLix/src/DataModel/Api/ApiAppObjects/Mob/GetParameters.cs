/*
 * Requests the parameters and agreements for one product of an msisdn, identified by type, id,
 * package id and an optional status. Caching is turned off. SetOutData stores the response, and
 * Parameters and Agreements project it into Parameter and Agreement objects.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
	internal class GetParameters : ApiBaseObject
	{
		private getParametersAPIOut _outRawObject;

		public GetParameters(string msisdn, string productId, string packageId, productRequestType productType, string status = null)
			: base(GlobalSettings.AppVersionForApi, msisdn)
		{
			_apiDataType = ApiDataTypes.M_GET_PARAMETERS;
			ApiDataConfiguration = new ApiConfiguration();
			ApiDataConfiguration.CacheEnabled = false;

			getParametersAPIIn apiDataIn;
			apiDataIn = new getParametersAPIIn
			{
				@object = _rawObject as @object,
				product = new productRequest
				{
					type = productType,
					id = productId,
					packageId = packageId,
					status = status
				}
			};

			_apiDataIn = apiDataIn;
		}

		/// <summary>
		/// Each read builds a new list, which is null rather than empty when there is no response
		/// or no parameters. Agreements behaves the same way.
		/// </summary>
		public List<Parameter> Parameters
			=>
			_outRawObject != null && _outRawObject.parameters != null
				? _outRawObject.parameters.Select(p => new Parameter(p)).ToList()
				: null;

		public List<Agreement> Agreements
			=>
			_outRawObject != null && _outRawObject.agreements != null
				? _outRawObject.agreements.Select(a => new Agreement(a)).ToList()
				: null;

		public override void SetOutData(object outData, bool cached = false)
		{
			_outRawObject = outData as getParametersAPIOut;

			_apiDataOut = outData as getParametersAPIOut;
			// A fresh but null response leaves ApiDataError as it was. Cached data only flags the
			// existing error.
			if (!cached)
			{
				if (outData != null)
					ApiDataError = new ApiError(((getParametersAPIOut)outData).result, ApiDataError);
			}
			else
				ApiDataError.CachedData = true;
		}
	}

	/// <summary>
	/// Copies the id and description from the raw agreement. AgreementLink is set only when the raw
	/// link has a URL name; otherwise it stays null.
	/// </summary>
	public class Agreement
	{
		public string AgreementId
		{
			get; set;
		}

		public string AgreementDescription
		{
			get; set;
		}

		public string AgreementAction
		{
			get; set;
		}

		public AgreementLink AgreementLink
		{
			get; set;
		}

		public Agreement(agreements a)
		{
			AgreementId = a.agreementId;
			AgreementDescription = a.agreementDescription;

			if (a.agreementLink.agreementUrlName != null)
				AgreementLink = new AgreementLink(a.agreementLink);
		}
	}

	public class AgreementLink
	{
		public string agreementUrl;
		public string agreementUrlName;

		/// <summary>
		/// Leaves both fields null.
		/// </summary>
		public AgreementLink() { }

		public AgreementLink(agreementsAgreementLink link)
		{
			agreementUrl = link.agreementUrl;
			agreementUrlName = link.agreementUrlName;
		}
	}
}
