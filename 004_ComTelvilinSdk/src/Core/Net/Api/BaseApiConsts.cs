using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Api {
	/// <summary>
	///  Base API containing various consts to use accross all API endpoints.
	///  <para class="caution"><strong>This method has been deprecated.</strong> Use the 'BaseApi' type. This type will be removed in a future release.</para>
	/// </summary>
	[Obsolete("Use the 'BaseApi' type. This type will be removed in a future release.")]
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/api/BaseApi", DoNotGenerateAcw=true)]
	public abstract class BaseApiConsts : global::Com.Telvilin.Sdk.Core.Net.Api.BaseApi {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.net.api']/class[@name='BaseApi']"
		private BaseApiConsts()
		{
		}

	}
}
