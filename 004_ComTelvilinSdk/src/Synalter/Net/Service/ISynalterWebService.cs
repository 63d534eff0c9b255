using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Synalter.Net.Service {

	[Register ("com/telvilin/sdk/synalter/net/service/ISynalterWebService", "", "Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebServiceInvoker")]
	public partial interface ISynalterWebService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService {
	}
}
