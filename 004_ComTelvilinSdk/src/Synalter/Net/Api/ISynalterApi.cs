using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Synalter.Net.Api {

	[Register ("com/telvilin/sdk/synalter/net/api/SynalterApi", "", "Com.Telvilin.Sdk.Synalter.Net.Api.ISynalterApiInvoker")]
	public partial interface ISynalterApi : IJavaObject {
	}
}
