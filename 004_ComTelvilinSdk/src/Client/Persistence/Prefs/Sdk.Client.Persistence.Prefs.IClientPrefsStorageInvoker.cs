/*
 * Lets managed code use any Java object implementing IClientPrefsStorage through the managed
 * interface, and lets Java call managed implementations of it. Outgoing calls look up each Java
 * method ID on first use against the object's own class, cache it per invoker instance, and make a
 * raw JNI call with JValue arguments. Incoming calls enter through the static n_ callbacks, whose
 * delegates come from the Get...Handler methods and dispatch to whatever managed object implements
 * the interface. The constructor validates the handle and holds the class in a global reference
 * that Dispose releases.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Persistence.Prefs
{
	/// <summary>
	/// <para>public interface IClientPrefsStorage</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage", DoNotGenerateAcw=true)]
	internal partial class IClientPrefsStorageInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage
	{
		IntPtr class_ref;

		public static global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects references whose Java class does not implement the interface, before the
			// base constructor adopts them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.client.persistence.prefs.IClientPrefsStorage"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field keeps a repeated Dispose from deleting the same global reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientPrefsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The method IDs below are resolved against this concrete class, so it is held as a
			// global reference that outlives the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_readClientApiKey;
#pragma warning disable 0169
		static Delegate GetReadClientApiKeyHandler ()
		{
			if (cb_readClientApiKey == null)
				cb_readClientApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadClientApiKey);
			return cb_readClientApiKey;
		}

		static IntPtr n_ReadClientApiKey (IntPtr jnienv, IntPtr native__this)
		{
			// __this may be any managed implementation of IClientPrefsStorage, not only this
			// invoker.
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReadClientApiKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per invoker instance; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_readClientApiKey;
		public unsafe string ReadClientApiKey ()
		{
			if (id_readClientApiKey == IntPtr.Zero)
				id_readClientApiKey = JNIEnv.GetMethodID (class_ref, "readClientApiKey", "()Ljava/lang/String;");
			// GetString converts and takes over the returned local reference; a null Java result
			// gives null.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_readClientApiKey), JniHandleOwnership.TransferLocalRef);
		}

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
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Token, or a null reference when the
			// implementation returns null.
			return JNIEnv.ToLocalJniHandle (__this.ReadClientToken ());
		}
#pragma warning restore 0169

		IntPtr id_readClientToken;
		public unsafe global::Com.Telvilin.Sdk.Core.Model.Token ReadClientToken ()
		{
			if (id_readClientToken == IntPtr.Zero)
				id_readClientToken = JNIEnv.GetMethodID (class_ref, "readClientToken", "()Lcom/telvilin/sdk/core/model/Token;");
			// GetObject reuses the managed peer already registered for the returned Token, or
			// creates a wrapper, and takes over the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (JNIEnv.CallObjectMethod  (Handle, id_readClientToken), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_saveClientApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveClientApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_saveClientApiKey_Ljava_lang_String_ == null)
				cb_saveClientApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveClientApiKey_Ljava_lang_String_);
			return cb_saveClientApiKey_Ljava_lang_String_;
		}

		static void n_SaveClientApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument is borrowed from the Java caller and read into a managed string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveClientApiKey (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveClientApiKey_Ljava_lang_String_;
		public unsafe void SaveClientApiKey (string p0)
		{
			if (id_saveClientApiKey_Ljava_lang_String_ == IntPtr.Zero)
				id_saveClientApiKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveClientApiKey", "(Ljava/lang/String;)V");
			// The string argument exists as a local reference only for the call and is deleted
			// right after it returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_saveClientApiKey_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetSaveClientToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveClientToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_saveClientToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SaveClientToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Persistence.Prefs.IClientPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Token argument is borrowed from the Java caller, so it is wrapped with
			// DoNotTransfer.
			global::Com.Telvilin.Sdk.Core.Model.Token p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveClientToken (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveClientToken_Lcom_telvilin_sdk_core_model_Token_;
		public unsafe void SaveClientToken (global::Com.Telvilin.Sdk.Core.Model.Token p0)
		{
			if (id_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ == IntPtr.Zero)
				id_saveClientToken_Lcom_telvilin_sdk_core_model_Token_ = JNIEnv.GetMethodID (class_ref, "saveClientToken", "(Lcom/telvilin/sdk/core/model/Token;)V");
			JValue* __args = stackalloc JValue [1];
			// Null becomes a JNI null; a non-null token passes its existing handle, which this
			// method neither owns nor deletes.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_saveClientToken_Lcom_telvilin_sdk_core_model_Token_, __args);
		}

		/// <summary>
		/// Describes the interface itself; Validate checks incoming handles against this table's
		/// class handle.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/client/persistence/prefs/IClientPrefsStorage", typeof (IClientPrefsStorageInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Reports the object's concrete Java class, held in class_ref, rather than the
			// interface.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
