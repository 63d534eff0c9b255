using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IApiCall']"
	[Register ("com/telvilin/sdk/core/net/IApiCall", "", "Com.Telvilin.Sdk.Core.Net.IApiCallInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IApiCall : IJavaObject
{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IApiCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Com.Telvilin.Sdk.Core.Net.IApiCallInvoker, RenbeTia")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IApiCall']/method[@name='doFinally' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener']]"
		[Register ("doFinally", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;", "GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IApiCallInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Net.BasicApiCall DoFinally (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IApiCall']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener'] and parameter[2][@type='com.telvilin.sdk.core.listeners.DataActionListener']]"
		[Register ("execute", "(Lcom/telvilin/sdk/core/listeners/ActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V", "GetExecute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IApiCallInvoker, RenbeTia")]
		void Execute (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener p0, global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IApiCall']/method[@name='onSubscribe' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener']]"
		[Register ("onSubscribe", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;", "GetOnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IApiCallInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Net.BasicApiCall OnSubscribe (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener p0);

	}
}
