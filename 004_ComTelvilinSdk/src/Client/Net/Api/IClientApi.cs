using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Net.Api {

	[Register ("com/telvilin/sdk/client/net/api/ClientApi", "", "Com.Telvilin.Sdk.Client.Net.Api.IClientApiInvoker")]
	public partial interface IClientApi : IJavaObject {
	}
}
