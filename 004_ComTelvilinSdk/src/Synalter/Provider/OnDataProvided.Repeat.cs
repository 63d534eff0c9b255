namespace Com.Telvilin.Sdk.Synalter.Provider {

	/// <summary>
	/// Java implementations of this callback are reached through IOnDataProvidedInvoker, as named
	/// in the registration.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/provider/OnDataProvided", "", "Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvidedInvoker")]
	public interface IOnDataProvided {

		[global::Android.Runtime.Register ("onDataProvided", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetOnDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler:Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvidedInvoker")]
		void OnDataProvided (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0);

	}
}
