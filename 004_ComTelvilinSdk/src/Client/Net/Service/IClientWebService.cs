using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Net.Service {

	[Register ("com/telvilin/sdk/client/net/service/IClientWebService", "", "Com.Telvilin.Sdk.Client.Net.Service.IClientWebServiceInvoker")]
	public partial interface IClientWebService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService {
	}
}
