using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='OnSuccessListener']"
	[Register ("com/telvilin/sdk/core/net/OnSuccessListener", "", "Com.Telvilin.Sdk.Core.Net.IOnSuccessListenerInvoker")]
	public partial interface IOnSuccessListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='OnSuccessListener']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Com.Telvilin.Sdk.Core.Net.IOnSuccessListenerInvoker, RenbeTia")]
		void OnSuccess ();

	}
}
