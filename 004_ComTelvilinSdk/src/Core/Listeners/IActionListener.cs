using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='ActionListener']"
	[Register ("com/telvilin/sdk/core/listeners/ActionListener", "", "Com.Telvilin.Sdk.Core.Listeners.IActionListenerInvoker")]
	public partial interface IActionListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='ActionListener']/method[@name='onAction' and count(parameter)=0]"
		[Register ("onAction", "()V", "GetOnActionHandler:Com.Telvilin.Sdk.Core.Listeners.IActionListenerInvoker, RenbeTia")]
		void OnAction ();

	}
}
