using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Service.Account.Client {

	[Register ("com/telvilin/sdk/core/net/service/account/client/IClientAccountService", "", "Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountServiceInvoker")]
	public partial interface IClientAccountService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService {
	}
}
