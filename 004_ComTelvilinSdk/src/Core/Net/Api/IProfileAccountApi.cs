using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Api {

	[Register ("com/telvilin/sdk/core/net/api/ProfileAccountApi", "", "Com.Telvilin.Sdk.Core.Net.Api.IProfileAccountApiInvoker")]
	public partial interface IProfileAccountApi : IJavaObject {
	}
}
