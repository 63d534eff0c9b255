/*
 * Binds the Java ProfileAccountManager, a subclass of AuthAccountManager. It overrides the ApiKey
 * and Token properties so that managed reads and writes call the Java getApiKey, getToken and
 * setToken through this class's member table. Each of these accessors has a static n_ callback and
 * a lazily cached delegate, through which Java can reach a managed override. A static Instance
 * calls the Java getInstance and returns the object typed as IAuthAccountManager.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile.Persistence {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence']/class[@name='ProfileAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/persistence/ProfileAccountManager", DoNotGenerateAcw=true)]
	public class ProfileAccountManager : global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager {
		/// <summary>
		/// Hides the AuthAccountManager table so getApiKey, getToken and setToken are resolved on
		/// the ProfileAccountManager Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/persistence/ProfileAccountManager", typeof (ProfileAccountManager));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor here wraps an existing Java object; the ownership flag decides who
		/// releases that reference.
		/// </summary>
		protected ProfileAccountManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getApiKey;
#pragma warning disable 0169
		static Delegate GetGetApiKeyHandler ()
		{
			// Created once and cached in the static field, which keeps the delegate reachable for
			// Java callers.
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the managed ApiKey, which a subclass may override, and returns it as a new
			// local Java string.
			return JNIEnv.NewString (__this.ApiKey);
		}
#pragma warning restore 0169
	
		/// <summary>
		/// Getter only: the key is read from the Java side, and there is no managed setter.
		/// </summary>
		public override unsafe string ApiKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence']/class[@name='ProfileAccountManager']/method[@name='getApiKey' and count(parameter)=0]"
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				// The returned local reference is copied into a managed string and then released.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getApiKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence']/class[@name='ProfileAccountManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/core/persistence/IAuthAccountManager;", "GetGetInstanceHandler")]
			get {
				// Returned as IAuthAccountManager rather than ProfileAccountManager, matching the
				// Java signature; GetObject takes ownership of the local reference.
				global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __ret = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/core/persistence/IAuthAccountManager;", null).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getToken;
#pragma warning disable 0169
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed Token into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.Token);
		}
#pragma warning restore 0169

		static Delegate cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_setToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SetToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.ProfileAccountManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java caller keeps ownership of the argument, so it is wrapped with DoNotTransfer
			// before the managed setter runs.
			global::Com.Telvilin.Sdk.Core.Model.Token token = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.Token = token;
		}
#pragma warning restore 0169
	
		public override unsafe global::Com.Telvilin.Sdk.Core.Model.Token Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence']/class[@name='ProfileAccountManager']/method[@name='getToken' and count(parameter)=0]"
			[Register ("getToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetGetTokenHandler")]
			get {
				// Each read calls the Java getter; the property keeps no managed copy of the
				// token.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getToken.()Lcom/telvilin/sdk/core/model/Token;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence']/class[@name='ProfileAccountManager']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
			[Register ("setToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Setting null passes a Java null to setToken; otherwise the Token peer's existing
				// handle is passed, creating no new reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setToken.(Lcom/telvilin/sdk/core/model/Token;)V", this, __args);
			}
		}
	}
}
