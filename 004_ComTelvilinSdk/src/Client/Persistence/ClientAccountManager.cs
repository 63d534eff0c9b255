/*
 * Binds a Java account-manager class, derived from the core AuthAccountManager, so that managed
 * code can both call it and subclass it. Outbound calls go through _members: each property or
 * method looks up its Java member by name and signature and invokes it. Inbound calls arrive
 * through the static n_ callbacks. The Register attributes name Get…Handler methods, which build a
 * native-callable delegate on first request and cache it in a cb_ field. Each callback resolves
 * the managed peer from the JNI handle and forwards to the virtual C# member, so a managed
 * subclass can answer Java. Strings and Token objects are converted at every crossing.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/ClientAccountManager", DoNotGenerateAcw=true)]
	public class ClientAccountManager : global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager, global::Com.Telvilin.Sdk.Client.Persistence.IClientAccountManager {
		/// <summary>
		/// Each cb_ field caches the delegate for one Java-to-managed callback. It stays null until
		/// its Get…Handler runs for the first time, and every later request reuses it.
		/// </summary>
		static Delegate cb_getApiKey;
		static Delegate cb_getCustomEmail;
		static Delegate cb_setCustomEmail_Ljava_lang_String_;
		static Delegate cb_getCustomIdentifier;
		static Delegate cb_setCustomIdentifier_Ljava_lang_String_;
		static Delegate cb_hasCustomEmail;
		static Delegate cb_hasCustomIdentifier;
		static Delegate cb_getLogin;
		static Delegate cb_getPassword;
		static Delegate cb_getToken;
		/// <summary>
		/// The Token setter callback gets its own cache because its signature carries the Token
		/// class rather than a string.
		/// </summary>
		static Delegate cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		static Delegate cb_getUuid;
		static Delegate cb_onPasswordUpdate_Ljava_lang_String_;
		static Delegate cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_onSigningSuccess;
		static Delegate cb_setNewAnonymousClient;

		/// <summary>
		/// Hides the base class_ref so this type reports the ClientAccountManager Java class and
		/// not the AuthAccountManager class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base machinery at this type's member table, so instance lookups resolve
		/// against this Java class first.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType come from _members. The invoke helpers compare against
		/// this level of the class hierarchy when they choose how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor declared here, and it wraps an existing Java object.
		/// Managed code gets a ready instance from Instance or through a subclass that chains to
		/// this constructor.
		/// </summary>
		protected ClientAccountManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Register attribute on ApiKey names this method. On first use it wraps n_GetApiKey
		/// with JNINativeWrapper, which adds the runtime's exception handling for calls arriving
		/// from native code. Later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		/// <summary>
		/// Runs when Java calls getApiKey on an object backed by a managed peer. GetObject finds
		/// that peer without taking the caller's reference (DoNotTransfer) and reads the possibly
		/// overridden ApiKey. The result goes back as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ApiKey);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getApiKey' and count(parameter)=0]"
		public override unsafe string ApiKey {
			[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				const string __id = "getApiKey.()Ljava/lang/String;";
				try {
					// InvokeVirtualObjectMethod picks between virtual and non-virtual JNI dispatch
					// based on the runtime type of this. A managed override that calls base.ApiKey
					// therefore reaches the Java implementation instead of looping back into
					// n_GetApiKey.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates and caches the callback for getCustomEmail on its first request.
		/// </summary>
		static Delegate GetGetCustomEmailHandler ()
		{
			if (cb_getCustomEmail == null)
				cb_getCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomEmail);
			return cb_getCustomEmail;
		}

		/// <summary>
		/// Forwards Java's getCustomEmail to the virtual managed getter and returns the text as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.CustomEmail);
		}

		static Delegate GetSetCustomEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomEmail_Ljava_lang_String_ == null)
				cb_setCustomEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomEmail_Ljava_lang_String_);
			return cb_setCustomEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound setter path: Java supplies the new email as a string handle that belongs to the
		/// JNI caller.
		/// </summary>
		static void n_SetCustomEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customEmail)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the text out but leaves the incoming reference alone, because
			// the JNI caller still owns it.
			string customEmail = global::Android.Runtime.JNIEnv.GetString (native_customEmail, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual setter, so an override in a subclass sees every value
			// that Java writes.
			__this.CustomEmail = customEmail;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getCustomEmail' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='setCustomEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string CustomEmail {
			[global::Android.Runtime.Register ("getCustomEmail", "()Ljava/lang/String;", "GetGetCustomEmailHandler")]
			get {
				const string __id = "getCustomEmail.()Ljava/lang/String;";
				try {
					// Outbound read. When a managed subclass calls base.CustomEmail, the
					// non-virtual path reaches the Java method directly.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCustomEmail", "(Ljava/lang/String;)V", "GetSetCustomEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomEmail.(Ljava/lang/String;)V";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Uses virtual dispatch like the getter. The value's local reference is
					// released after the call returns or throws.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lazily builds the callback for getCustomIdentifier, following the same caching rule as
		/// every other handler.
		/// </summary>
		static Delegate GetGetCustomIdentifierHandler ()
		{
			if (cb_getCustomIdentifier == null)
				cb_getCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomIdentifier);
			return cb_getCustomIdentifier;
		}

		/// <summary>
		/// Returns the managed CustomIdentifier to Java as a freshly created local string
		/// reference.
		/// </summary>
		static IntPtr n_GetCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.CustomIdentifier);
		}

		static Delegate GetSetCustomIdentifier_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomIdentifier_Ljava_lang_String_ == null)
				cb_setCustomIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomIdentifier_Ljava_lang_String_);
			return cb_setCustomIdentifier_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming identifier without taking its reference, then stores it through the
		/// virtual setter.
		/// </summary>
		static void n_SetCustomIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customIdentifier)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string customIdentifier = global::Android.Runtime.JNIEnv.GetString (native_customIdentifier, JniHandleOwnership.DoNotTransfer);
			__this.CustomIdentifier = customIdentifier;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getCustomIdentifier' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='setCustomIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string CustomIdentifier {
			[global::Android.Runtime.Register ("getCustomIdentifier", "()Ljava/lang/String;", "GetGetCustomIdentifierHandler")]
			get {
				const string __id = "getCustomIdentifier.()Ljava/lang/String;";
				try {
					// Reads the identifier from Java; GetString with TransferLocalRef frees the
					// returned reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCustomIdentifier", "(Ljava/lang/String;)V", "GetSetCustomIdentifier_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomIdentifier.(Ljava/lang/String;)V";
				// Marshals the identifier to a Java string that the finally block deletes after
				// setCustomIdentifier runs.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The delegate type ends in bool because a JNI boolean crosses as a plain value and needs
		/// no handle.
		/// </summary>
		static Delegate GetHasCustomEmailHandler ()
		{
			if (cb_hasCustomEmail == null)
				cb_hasCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomEmail);
			return cb_hasCustomEmail;
		}

		/// <summary>
		/// Asks the managed peer, which may be a subclass, and returns its answer directly to Java.
		/// </summary>
		static bool n_HasCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomEmail;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='hasCustomEmail' and count(parameter)=0]"
		public virtual unsafe bool HasCustomEmail {
			[global::Android.Runtime.Register ("hasCustomEmail", "()Z", "GetHasCustomEmailHandler")]
			get {
				const string __id = "hasCustomEmail.()Z";
				try {
					// The boolean result needs no reference cleanup, so the finally block is
					// empty.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetHasCustomIdentifierHandler ()
		{
			if (cb_hasCustomIdentifier == null)
				cb_hasCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomIdentifier);
			return cb_hasCustomIdentifier;
		}

		/// <summary>
		/// Forwards hasCustomIdentifier from Java to the virtual managed property.
		/// </summary>
		static bool n_HasCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomIdentifier;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='hasCustomIdentifier' and count(parameter)=0]"
		public virtual unsafe bool HasCustomIdentifier {
			[global::Android.Runtime.Register ("hasCustomIdentifier", "()Z", "GetHasCustomIdentifierHandler")]
			get {
				const string __id = "hasCustomIdentifier.()Z";
				try {
					// Same boolean round trip as HasCustomEmail, using the hasCustomIdentifier
					// signature.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Client.Persistence.IClientAccountManager Instance {
			// Static accessor bound to Java getInstance, which returns the interface type
			// IClientAccountManager.
			[global::Android.Runtime.Register ("getInstance", "()Lcom/telvilin/sdk/client/persistence/IClientAccountManager;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/client/persistence/IClientAccountManager;";
				try {
					// Static call, so no target object is passed, and the empty argument list
					// matches the ()… signature.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject wraps the returned handle as IClientAccountManager and takes over
					// its local reference. The concrete peer type depends on the object Java
					// returns.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.IClientAccountManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetLoginHandler ()
		{
			if (cb_getLogin == null)
				cb_getLogin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogin);
			return cb_getLogin;
		}

		/// <summary>
		/// Returns the possibly overridden Login to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetLogin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Login);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getLogin' and count(parameter)=0]"
		public virtual unsafe string Login {
			// This class binds only getters for Login, Password and Uuid. The Client peer carries
			// setters for all three.
			[global::Android.Runtime.Register ("getLogin", "()Ljava/lang/String;", "GetGetLoginHandler")]
			get {
				const string __id = "getLogin.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		/// <summary>
		/// Hands the managed Password value to Java as a new string reference for Java to consume.
		/// </summary>
		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Password);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getPassword' and count(parameter)=0]"
		public virtual unsafe string Password {
			[global::Android.Runtime.Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				try {
					// Outbound password read, marshaled the same way as Login.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		/// <summary>
		/// Token is an object, not a string, so the callback returns a handle instead of building a
		/// string.
		/// </summary>
		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Token's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.Token);
		}

		static Delegate GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_setToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SetToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Token as its managed peer without taking over the caller's
			// reference.
			global::Com.Telvilin.Sdk.Core.Model.Token token = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.Token = token;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getToken' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
		public override unsafe global::Com.Telvilin.Sdk.Core.Model.Token Token {
			[global::Android.Runtime.Register ("getToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetGetTokenHandler")]
			get {
				const string __id = "getToken.()Lcom/telvilin/sdk/core/model/Token;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Token handle and takes ownership of the local reference
					// the call produced.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler")]
			set {
				const string __id = "setToken.(Lcom/telvilin/sdk/core/model/Token;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Token is passed as a zero handle, which Java reads as null. Otherwise the
				// peer's existing handle is borrowed, so no reference is created and none needs
				// deleting, which is why this setter has no try/finally.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetUuidHandler ()
		{
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUuid);
			return cb_getUuid;
		}

		/// <summary>
		/// Returns the managed Uuid value to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Uuid);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='getUuid' and count(parameter)=0]"
		public virtual unsafe string Uuid {
			[global::Android.Runtime.Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
			get {
				const string __id = "getUuid.()Ljava/lang/String;";
				try {
					// Reads the uuid through virtual dispatch, like the other getters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetOnPasswordUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_onPasswordUpdate_Ljava_lang_String_ == null)
				cb_onPasswordUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPasswordUpdate_Ljava_lang_String_);
			return cb_onPasswordUpdate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the new password in. It is copied without taking the reference, then handed
		/// to the virtual OnPasswordUpdate.
		/// </summary>
		static void n_OnPasswordUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_password)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string password = global::Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.OnPasswordUpdate (password);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='onPasswordUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onPasswordUpdate", "(Ljava/lang/String;)V", "GetOnPasswordUpdate_Ljava_lang_String_Handler")]
		public virtual unsafe void OnPasswordUpdate (string password)
		{
			const string __id = "onPasswordUpdate.(Ljava/lang/String;)V";
			// The password becomes a local reference that the finally block deletes after the Java
			// method returns or throws.
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		static Delegate GetOnSigningAttempt_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSigningAttempt_Ljava_lang_String_Ljava_lang_String_);
			return cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Two strings come in and one goes out. Login and password are copied without taking their
		/// references, the possibly overridden OnSigningAttempt runs, and its result becomes a new
		/// local string reference returned to Java.
		/// </summary>
		static IntPtr n_OnSigningAttempt_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_login, IntPtr native_password)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string login = global::Android.Runtime.JNIEnv.GetString (native_login, JniHandleOwnership.DoNotTransfer);
			string password = global::Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewString (__this.OnSigningAttempt (login, password));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='onSigningAttempt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onSigningAttempt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetOnSigningAttempt_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string OnSigningAttempt (string login, string password)
		{
			const string __id = "onSigningAttempt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			// Both arguments are converted before the try block, and the finally block releases
			// both whichever way the call ends.
			IntPtr native_login = global::Android.Runtime.JNIEnv.NewString (login);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			try {
				// The two-slot array order follows the signature (String, String): login goes
				// first and password second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_login);
				__args [1] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned string is copied and its local reference is freed through
				// TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_login);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		static Delegate GetOnSigningSuccessHandler ()
		{
			if (cb_onSigningSuccess == null)
				cb_onSigningSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSigningSuccess);
			return cb_onSigningSuccess;
		}

		/// <summary>
		/// No arguments and no result, so the callback only resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_OnSigningSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSigningSuccess ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='onSigningSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onSigningSuccess", "()V", "GetOnSigningSuccessHandler")]
		public virtual unsafe void OnSigningSuccess ()
		{
			const string __id = "onSigningSuccess.()V";
			try {
				// With nothing to marshal, the only work is choosing between virtual and
				// non-virtual dispatch for this object's type.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetNewAnonymousClientHandler ()
		{
			if (cb_setNewAnonymousClient == null)
				cb_setNewAnonymousClient = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetNewAnonymousClient);
			return cb_setNewAnonymousClient;
		}

		/// <summary>
		/// Forwards Java's setNewAnonymousClient to the managed peer, so a subclass override runs
		/// when Java calls it.
		/// </summary>
		static void n_SetNewAnonymousClient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.ClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNewAnonymousClient ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientAccountManager']/method[@name='setNewAnonymousClient' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setNewAnonymousClient", "()V", "GetSetNewAnonymousClientHandler")]
		public virtual unsafe void SetNewAnonymousClient ()
		{
			const string __id = "setNewAnonymousClient.()V";
			try {
				// Calls the Java setNewAnonymousClient with no arguments, using the same dispatch
				// rule as the other virtual members.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// new hides AuthAccountManager's table. Every member in this class must use this one so
		/// its lookups resolve against the ClientAccountManager Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/persistence/ClientAccountManager", typeof (ClientAccountManager));
	}
}
#pragma warning restore 1591
