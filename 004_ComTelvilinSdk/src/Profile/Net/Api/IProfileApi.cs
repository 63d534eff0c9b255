using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Profile.Net.Api {

	[Register ("com/telvilin/sdk/profile/net/api/ProfileApi", "", "Com.Telvilin.Sdk.Profile.Net.Api.IProfileApiInvoker")]
	public partial interface IProfileApi : IJavaObject {
	}
}
