using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnRegisterForPushListener']"
	[Register ("com/telvilin/sdk/core/listeners/OnRegisterForPushListener", "", "Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListenerInvoker")]
	public partial interface IOnRegisterForPushListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnRegisterForPushListener']/method[@name='onRegisterForPushRequired' and count(parameter)=0]"
		[Register ("onRegisterForPushRequired", "()V", "GetOnRegisterForPushRequiredHandler:Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListenerInvoker, RenbeTia")]
		void OnRegisterForPushRequired ();

	}
}
