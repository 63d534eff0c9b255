using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Api {

	[Register ("com/telvilin/sdk/core/net/api/ClientAccountApi", "", "Com.Telvilin.Sdk.Core.Net.Api.IClientAccountApiInvoker")]
	public partial interface IClientAccountApi : IJavaObject {
	}
}
