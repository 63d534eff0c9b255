using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Net {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IDataApiCall']"
	[Register ("com/telvilin/sdk/core/net/IDataApiCall", "", "Com.Telvilin.Sdk.Core.Net.IDataApiCallInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IDataApiCall : IJavaObject
{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IDataApiCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Com.Telvilin.Sdk.Core.Net.IDataApiCallInvoker, RenbeTia")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IDataApiCall']/method[@name='doFinally' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener']]"
		[Register ("doFinally", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;", "GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IDataApiCallInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Net.BasicDataApiCall DoFinally (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IDataApiCall']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.core.listeners.DataActionListener'] and parameter[2][@type='com.telvilin.sdk.core.listeners.DataActionListener']]"
		[Register ("execute", "(Lcom/telvilin/sdk/core/listeners/DataActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V", "GetExecute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IDataApiCallInvoker, RenbeTia")]
		void Execute (global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener p0, global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/interface[@name='IDataApiCall']/method[@name='onSubscribe' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener']]"
		[Register ("onSubscribe", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;", "GetOnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler:Com.Telvilin.Sdk.Core.Net.IDataApiCallInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Net.BasicDataApiCall OnSubscribe (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener p0);

	}
}
