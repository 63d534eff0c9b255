/*
 * Bridges storage of a business API key string and a business Token between Java and managed code,
 * in both directions. IProfilePrefsStorageInvoker wraps a Java object known only through the
 * IProfilePrefsStorage interface and calls it with raw JNI. Each of its methods looks up a method
 * ID against the object's runtime class on first use and caches it in a per-instance field.
 * ProfileSharedPrefsStorage binds the concrete Java class that extends SharedPrefsStorage and
 * calls through its XAPeerMembers table by name and signature. Both types carry static n_
 * callbacks with lazily built delegates, through which Java reaches a managed implementation;
 * strings cross as new local JNI strings and Tokens as existing object handles.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/persistence/prefs/IProfilePrefsStorage", DoNotGenerateAcw=true)]
	internal class IProfilePrefsStorageInvoker : global::Java.Lang.Object, IProfilePrefsStorage {

		/// <summary>
		/// Keyed to the interface name, so java_class_ref is the interface class used only by
		/// Validate; the method IDs below come from class_ref instead.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/profile/persistence/prefs/IProfilePrefsStorage", typeof (IProfilePrefsStorageInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor;
		/// every GetMethodID below resolves against it, so it must be live before the first call
		/// and is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IProfilePrefsStorage GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IProfilePrefsStorage> (handle, transfer);
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the interface, before the base
			// constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.profile.persistence.prefs.IProfilePrefsStorage"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing means a second Dispose skips the delete; the cached method
			// IDs are not JNI references and need no release.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		
		public IProfilePrefsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is read from Handle, which the base constructor sets, so this must follow
			// base(...); the local reference is swapped for a global one that the method lookups
			// can keep using.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate serves all instances and stays reachable while Java may call it.
		/// </summary>
		static Delegate cb_readBusinessApiKey;
#pragma warning disable 0169
		static Delegate GetReadBusinessApiKeyHandler ()
		{
			// Built on the first request and cached; later requests return the same delegate.
			if (cb_readBusinessApiKey == null)
				cb_readBusinessApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadBusinessApiKey);
			return cb_readBusinessApiKey;
		}

		static IntPtr n_ReadBusinessApiKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI caller and must not be
			// freed here; the managed result becomes a new Java string whose local reference is
			// returned to Java.
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReadBusinessApiKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means not looked up yet; once set, the ID is specific to the class held in
		/// class_ref.
		/// </summary>
		IntPtr id_readBusinessApiKey;
		public unsafe string ReadBusinessApiKey ()
		{
			// Resolved lazily on the first call; later calls reuse the cached ID without a JNI
			// lookup.
			if (id_readBusinessApiKey == IntPtr.Zero)
				id_readBusinessApiKey = JNIEnv.GetMethodID (class_ref, "readBusinessApiKey", "()Ljava/lang/String;");
			// CallObjectMethod returns a local reference; GetString copies it into a managed
			// string and, under TransferLocalRef, deletes the reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_readBusinessApiKey), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_readBusinessToken;
#pragma warning disable 0169
		static Delegate GetReadBusinessTokenHandler ()
		{
			if (cb_readBusinessToken == null)
				cb_readBusinessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadBusinessToken);
			return cb_readBusinessToken;
		}

		static IntPtr n_ReadBusinessToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference to the Token's Java object for the
			// Java caller to receive.
			return JNIEnv.ToLocalJniHandle (__this.ReadBusinessToken ());
		}
#pragma warning restore 0169

		IntPtr id_readBusinessToken;
		public unsafe global::Com.Telvilin.Sdk.Core.Model.Token ReadBusinessToken ()
		{
			if (id_readBusinessToken == IntPtr.Zero)
				id_readBusinessToken = JNIEnv.GetMethodID (class_ref, "readBusinessToken", "()Lcom/telvilin/sdk/core/model/Token;");
			// The returned local reference is handed to GetObject, which yields the managed Token
			// peer for it.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (JNIEnv.CallObjectMethod  (Handle, id_readBusinessToken), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_saveBusinessApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveBusinessApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_saveBusinessApiKey_Ljava_lang_String_ == null)
				cb_saveBusinessApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveBusinessApiKey_Ljava_lang_String_);
			return cb_saveBusinessApiKey_Ljava_lang_String_;
		}

		static void n_SaveBusinessApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string without taking ownership, since the argument reference
			// belongs to the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveBusinessApiKey (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveBusinessApiKey_Ljava_lang_String_;
		public unsafe void SaveBusinessApiKey (string p0)
		{
			if (id_saveBusinessApiKey_Ljava_lang_String_ == IntPtr.Zero)
				id_saveBusinessApiKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveBusinessApiKey", "(Ljava/lang/String;)V");
			// NewString creates a local reference owned by this method; it is deleted after the
			// call so repeated calls on one thread do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// One stack slot matches the single String parameter in the signature
			// "(Ljava/lang/String;)V".
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_saveBusinessApiKey_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetSaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Token argument without taking its reference, which stays owned by the Java
			// caller.
			global::Com.Telvilin.Sdk.Core.Model.Token p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveBusinessToken (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_;
		public unsafe void SaveBusinessToken (global::Com.Telvilin.Sdk.Core.Model.Token p0)
		{
			if (id_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ == IntPtr.Zero)
				id_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ = JNIEnv.GetMethodID (class_ref, "saveBusinessToken", "(Lcom/telvilin/sdk/core/model/Token;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Token becomes a Java null; otherwise the peer's existing handle is passed, so
			// no local reference is created and none needs deleting.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_, __args);
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/persistence/prefs/ProfileSharedPrefsStorage", DoNotGenerateAcw=true)]
	public class ProfileSharedPrefsStorage : global::Com.Telvilin.Sdk.Core.Persistence.Prefs.SharedPrefsStorage, global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage {
		/// <summary>
		/// Hides the SharedPrefsStorage member table so name-and-signature lookups resolve on the
		/// ProfileSharedPrefsStorage Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/persistence/prefs/ProfileSharedPrefsStorage", typeof (ProfileSharedPrefsStorage));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType, this lets the runtime tell whether the instance is exactly
		/// this bound type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object only; managed code gets the shared object through
		/// Instance.
		/// </summary>
		protected ProfileSharedPrefsStorage (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/profile/persistence/prefs/IProfilePrefsStorage;", "GetGetInstanceHandler")]
			get {
				// getInstance is static on the Java class and returns the object typed as the
				// interface; the local reference is handed to GetObject under TransferLocalRef.
				global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage __ret = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorage> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/profile/persistence/prefs/IProfilePrefsStorage;", null).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Separate from the invoker's field of the same name; this one serves managed subclasses
		/// of ProfileSharedPrefsStorage.
		/// </summary>
		static Delegate cb_readBusinessApiKey;
#pragma warning disable 0169
		static Delegate GetReadBusinessApiKeyHandler ()
		{
			if (cb_readBusinessApiKey == null)
				cb_readBusinessApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadBusinessApiKey);
			return cb_readBusinessApiKey;
		}

		static IntPtr n_ReadBusinessApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed ReadBusinessApiKey, which may be a subclass override, and
			// returns its value to Java as a new local string reference.
			return JNIEnv.NewString (__this.ReadBusinessApiKey ());
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']/method[@name='readBusinessApiKey' and count(parameter)=0]"
		[Register ("readBusinessApiKey", "()Ljava/lang/String;", "GetReadBusinessApiKeyHandler")]
		public virtual unsafe string ReadBusinessApiKey ()
		{
			// Calls the Java method by its encoded name and signature; the returned local
			// reference is copied into a managed string and released.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("readBusinessApiKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_readBusinessToken;
#pragma warning disable 0169
		static Delegate GetReadBusinessTokenHandler ()
		{
			if (cb_readBusinessToken == null)
				cb_readBusinessToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadBusinessToken);
			return cb_readBusinessToken;
		}

		static IntPtr n_ReadBusinessToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the Token's Java object for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.ReadBusinessToken ());
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']/method[@name='readBusinessToken' and count(parameter)=0]"
		[Register ("readBusinessToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetReadBusinessTokenHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Model.Token ReadBusinessToken ()
		{
			// The Token local reference returned by Java is given to GetObject, which finds or
			// creates its managed peer.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (_members.InstanceMethods.InvokeVirtualObjectMethod ("readBusinessToken.()Lcom/telvilin/sdk/core/model/Token;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_saveBusinessApiKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveBusinessApiKey_Ljava_lang_String_Handler ()
		{
			if (cb_saveBusinessApiKey_Ljava_lang_String_ == null)
				cb_saveBusinessApiKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveBusinessApiKey_Ljava_lang_String_);
			return cb_saveBusinessApiKey_Ljava_lang_String_;
		}

		static void n_SaveBusinessApiKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_apiKey)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference stays owned by the Java caller, so it is only read, not
			// adopted.
			string apiKey = JNIEnv.GetString (native_apiKey, JniHandleOwnership.DoNotTransfer);
			__this.SaveBusinessApiKey (apiKey);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']/method[@name='saveBusinessApiKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveBusinessApiKey", "(Ljava/lang/String;)V", "GetSaveBusinessApiKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveBusinessApiKey (string apiKey)
		{
			// The Java copy of apiKey is a local reference owned by this method.
			IntPtr native_apiKey = JNIEnv.NewString (apiKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("saveBusinessApiKey.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiKey);
			}
		}

		static Delegate cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetSaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_saveBusinessToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Persistence.Prefs.ProfileSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Token argument without adopting its reference.
			global::Com.Telvilin.Sdk.Core.Model.Token token = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.SaveBusinessToken (token);
		}
#pragma warning restore 0169
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/class[@name='ProfileSharedPrefsStorage']/method[@name='saveBusinessToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
		[Register ("saveBusinessToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_Handler")]
		public virtual unsafe void SaveBusinessToken (global::Com.Telvilin.Sdk.Core.Model.Token token)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null token is passed as Java null; a non-null one passes its existing handle,
			// leaving no reference to clean up.
			__args [0] = new JniArgumentValue (token == null ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("saveBusinessToken.(Lcom/telvilin/sdk/core/model/Token;)V", this, __args);
		}
	}
}
