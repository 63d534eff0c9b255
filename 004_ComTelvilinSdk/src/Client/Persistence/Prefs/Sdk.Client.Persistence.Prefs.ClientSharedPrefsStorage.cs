/*
 * Bridges the Java ClientSharedPrefsStorage class, which reads and saves a client API key and a
 * client Token, in both directions. Managed calls to the four read and save methods are forwarded
 * to the Java implementations through _members, with strings and Token objects marshalled to JNI
 * references. In the other direction, each Register attribute names a Get...Handler method that
 * gives Java a cached delegate to an n_ callback. That callback finds the managed peer for the
 * Java this and calls the virtual method, so Java runs a managed subclass's override. Instance
 * returns the shared storage object from the static getInstance.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Persistence.Prefs
{
	/// <summary>
	/// <para>public class ClientSharedPrefsStorage extends <see cref="T:Com.Telvilin.Sdk.Core.Persistence.Prefs.SharedPrefsStorage" /> implements <see cref="T:Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage" /></para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/persistence/prefs/ClientSharedPrefsStorage
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/prefs/ClientSharedPrefsStorage", DoNotGenerateAcw=true)]
	public partial class ClientSharedPrefsStorage : global::Com.Telvilin.Sdk.Core.Persistence.Prefs.SharedPrefsStorage, global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage
	{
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

		protected ClientSharedPrefsStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static, so the delegate built on first request is shared by every instance.
		/// </summary>
		static Delegate cb_readClientApiKey;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name through the Register attribute on ReadClientApiKey, never called
		/// directly from managed code.
		/// </summary>
		static Delegate GetReadClientApiKeyHandler ()
		{
			if (cb_readClientApiKey == null)
				cb_readClientApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadClientApiKey);
			return cb_readClientApiKey;
		}

		/// <summary>
		/// Entry point from Java: the incoming this reference is borrowed, and the managed string
		/// result becomes a new local reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_ReadClientApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReadClientApiKey ());
		}
#pragma warning restore 0169

		static Delegate cb_readClientToken;
#pragma warning disable 0169
		static Delegate GetReadClientTokenHandler ()
		{
			if (cb_readClientToken == null)
				cb_readClientToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadClientToken);
			return cb_readClientToken;
		}

		static IntPtr n_ReadClientToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the returned Token, or a null
			// reference when the method returns null.
			return JNIEnv.ToLocalJniHandle (__this.ReadClientToken ());
		}
#pragma warning restore 0169

		static Delegate cb_saveClientApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveClientApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_saveClientApiKey_Ljava_lang_String_ == null)
				cb_saveClientApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveClientApiKey_Ljava_lang_String_);
			return cb_saveClientApiKey_Ljava_lang_String_;
		}

		static void n_SaveClientApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_apiKey)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string; the argument reference stays owned by
			// the Java caller.
			string apiKey = JNIEnv.GetString (native_apiKey, JniHandleOwnership.DoNotTransfer);
			__this.SaveClientApiKey (apiKey);
		}
#pragma warning restore 0169

		static Delegate cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetSaveClientToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveClientToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SaveClientToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.ClientSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Token reference is borrowed, so it is wrapped without taking ownership; a null
			// reference yields a null token.
			global::Com.Telvilin.Sdk.Core.Model.Token token = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.SaveClientToken (token);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls the static Java getInstance and returns the shared object as
		/// IClientPrefsStorage.
		/// </summary>
		public static unsafe global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage;";
		try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [0];
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
				}
			}
		}

		[Register ("readClientApiKey", "()Ljava/lang/String;", "GetReadClientApiKeyHandler")]
		public virtual unsafe string ReadClientApiKey ()
		{
			const string __id = "readClientApiKey.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// For an instance of exactly this type the Java method is called virtually; for a
				// managed subclass it is called non-virtually, so an override that calls base does
				// not loop back through n_ReadClientApiKey.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString takes over the returned local reference; a null Java string comes back
				// as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("readClientToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetReadClientTokenHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Model.Token ReadClientToken ()
		{
			const string __id = "readClientToken.()Lcom/telvilin/sdk/core/model/Token;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject reuses a registered Token peer or creates a wrapper, taking over the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("saveClientApiKey", "(Ljava/lang/String;)V", "GetSaveClientApiKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveClientApiKey (string apiKey)
		{
			const string __id = "saveClientApiKey.(Ljava/lang/String;)V";
			// The key becomes a local reference for the call and is deleted in the finally block
			// even if the Java method throws.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
			}
		}

		[Register ("saveClientToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSaveClientToken_Lcom_telvilin_sdk_core_model_Token_Handler")]
		public virtual unsafe void SaveClientToken (global::Com.Telvilin.Sdk.Core.Model.Token token)
		{
			const string __id = "saveClientToken.(Lcom/telvilin/sdk/core/model/Token;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null token reaches Java as a null reference; otherwise the token's own handle is
			// passed, so nothing needs deleting afterwards.
			__args [0] = new JniArgumentValue (token == null ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Supplies the class handle and cached method IDs that every instance and static call
		/// above resolves through.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/persistence/prefs/ClientSharedPrefsStorage", typeof (ClientSharedPrefsStorage));
	}
}
