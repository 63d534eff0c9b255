using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.client.persistence.prefs']/interface[@name='IClientPrefsStorage']"
	[Register ("com/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage", "", "Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorageInvoker")]
	public partial interface IClientPrefsStorage : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence.prefs']/interface[@name='IClientPrefsStorage']/method[@name='readClientApiKey' and count(parameter)=0]"
		[Register ("readClientApiKey", "()Ljava/lang/String;", "GetReadClientApiKeyHandler:Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorageInvoker, RenbeTia")]
		string ReadClientApiKey ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence.prefs']/interface[@name='IClientPrefsStorage']/method[@name='readClientToken' and count(parameter)=0]"
		[Register ("readClientToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetReadClientTokenHandler:Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorageInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Model.Token ReadClientToken ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence.prefs']/interface[@name='IClientPrefsStorage']/method[@name='saveClientApiKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveClientApiKey", "(Ljava/lang/String;)V", "GetSaveClientApiKey_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorageInvoker, RenbeTia")]
		void SaveClientApiKey (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence.prefs']/interface[@name='IClientPrefsStorage']/method[@name='saveClientToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
		[Register ("saveClientToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSaveClientToken_Lcom_telvilin_sdk_core_model_Token_Handler:Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorageInvoker, RenbeTia")]
		void SaveClientToken (global::Com.Telvilin.Sdk.Core.Model.Token p0);

	}
}
