/*
 * Exposes a Java account-manager interface to .NET, building on the core auth account manager. It
 * offers read-write custom email and identifier properties with matching has-flags, and read-only
 * login, password and uuid. It also declares callbacks for a password update, a signing attempt
 * that returns a string, signing success, and switching to a new anonymous client. Each member's
 * Register attribute pairs a Java method name and JNI signature with a handler name in
 * IClientAccountManagerInvoker, assembly RenbeTia, which the runtime resolves by that string. The
 * interface is partial, and the behaviour lives in whatever Java object implements it.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']"
	[Register ("com/telvilin/sdk/client/persistence/IClientAccountManager", "", "Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker")]
	public partial interface IClientAccountManager : global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getCustomEmail' and count(parameter)=0]"
		string CustomEmail {	[Register ("getCustomEmail", "()Ljava/lang/String;", "GetGetCustomEmailHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;	[Register ("setCustomEmail", "(Ljava/lang/String;)V", "GetSetCustomEmail_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getCustomIdentifier' and count(parameter)=0]"
		string CustomIdentifier {	[Register ("getCustomIdentifier", "()Ljava/lang/String;", "GetGetCustomIdentifierHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;	[Register ("setCustomIdentifier", "(Ljava/lang/String;)V", "GetSetCustomIdentifier_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='hasCustomEmail' and count(parameter)=0]"
		bool HasCustomEmail { [Register ("hasCustomEmail", "()Z", "GetHasCustomEmailHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='hasCustomIdentifier' and count(parameter)=0]"
		bool HasCustomIdentifier { [Register ("hasCustomIdentifier", "()Z", "GetHasCustomIdentifierHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getLogin' and count(parameter)=0]"
		string Login {
			// Only a getter is registered, so Login is read-only through this interface. The
			// signature "()Ljava/lang/String;" must match the Java method exactly, or the method
			// lookup fails at runtime.
			[Register ("getLogin", "()Ljava/lang/String;", "GetGetLoginHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getPassword' and count(parameter)=0]"
		string Password {
			// Read-only for the same reason: a zero-parameter Java getter is registered with no
			// setter, unlike CustomEmail and CustomIdentifier.
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getUuid' and count(parameter)=0]"
		string Uuid {
			// The handler string must spell GetGetUuidHandler exactly as the invoker declares it,
			// because the runtime finds that method by name.
			[Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='onPasswordUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPasswordUpdate", "(Ljava/lang/String;)V", "GetOnPasswordUpdate_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
		void OnPasswordUpdate (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='onSigningAttempt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onSigningAttempt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetOnSigningAttempt_Ljava_lang_String_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
		string OnSigningAttempt (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='onSigningSuccess' and count(parameter)=0]"
		[Register ("onSigningSuccess", "()V", "GetOnSigningSuccessHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
		void OnSigningSuccess ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='setNewAnonymousClient' and count(parameter)=0]"
		[Register ("setNewAnonymousClient", "()V", "GetSetNewAnonymousClientHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")]
		void SetNewAnonymousClient ();

	}
}
