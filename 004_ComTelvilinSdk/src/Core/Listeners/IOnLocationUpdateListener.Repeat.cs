using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnLocationUpdateListener']"
	[Register ("com/telvilin/sdk/core/listeners/OnLocationUpdateListener", "", "Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListenerInvoker")]
	public partial interface IOnLocationUpdateListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='OnLocationUpdateListener']/method[@name='onLocationUpdateRequired' and count(parameter)=0]"
		[Register ("onLocationUpdateRequired", "()V", "GetOnLocationUpdateRequiredHandler:Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListenerInvoker, RenbeTia")]
		void OnLocationUpdateRequired ();

	}
}
