using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Service {

	[Register ("com/telvilin/sdk/core/net/service/IBaseService", "", "Com.Telvilin.Sdk.Core.Net.Service.IBaseServiceInvoker")]
	public partial interface IBaseService : IJavaObject {
	}
}
