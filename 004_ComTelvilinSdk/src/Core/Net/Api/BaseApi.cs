using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Api {
	/// <summary>
	///  Base API containing various consts to use accross all API endpoints.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/api/BaseApi", DoNotGenerateAcw=true)]
	public abstract class BaseApi : global::Java.Lang.Object {
		
		/// <summary>
		///  The version prefix used by all Telvilin API backend controllers.
		/// </summary>
		[global::Android.Runtime.Register ("v4")]
		public const string V4 = "v4/";

		/// <summary>
		/// Internal, so the class cannot be subclassed outside this assembly.
		/// </summary>
		internal BaseApi ()
		{
		}
	}
}
