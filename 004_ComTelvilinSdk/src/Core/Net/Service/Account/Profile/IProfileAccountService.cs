using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net.Service.Account.Profile {

	[Register ("com/telvilin/sdk/core/net/service/account/profile/IProfileAccountService", "", "Com.Telvilin.Sdk.Core.Net.Service.Account.Profile.IProfileAccountServiceInvoker")]
	public partial interface IProfileAccountService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService {
	}
}
