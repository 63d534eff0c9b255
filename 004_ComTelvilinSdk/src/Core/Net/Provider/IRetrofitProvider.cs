using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Provider {

	[Register ("com/telvilin/sdk/core/net/provider/RetrofitProvider", "", "Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProviderInvoker")]
	public partial interface IRetrofitProvider : IJavaObject {
	}
}
