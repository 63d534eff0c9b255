using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='DataActionListener']"
	[Register ("com/telvilin/sdk/core/listeners/DataActionListener", "", "Com.Telvilin.Sdk.Core.Listeners.IDataActionListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IDataActionListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.listeners']/interface[@name='DataActionListener']/method[@name='onDataAction' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onDataAction", "(Ljava/lang/Object;)V", "GetOnDataAction_Ljava_lang_Object_Handler:Com.Telvilin.Sdk.Core.Listeners.IDataActionListenerInvoker, RenbeTia")]
		void OnDataAction (Java.Lang.Object p0);

	}
}
