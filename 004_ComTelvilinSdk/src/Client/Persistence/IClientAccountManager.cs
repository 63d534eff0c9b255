/*
 * Declares a Java interface to managed code and supplies the invoker that bridges calls in both
 * directions. When managed code holds a Java object typed as the interface, the invoker's instance
 * members look up each Java method ID once against the object's own class and call it through JNI,
 * turning strings into temporary Java references and back. When a managed class implements the
 * interface and Java calls it, the static n_ functions are handed to Java as delegates cached in
 * the cb_ fields; they find the managed object for the handle and forward the call. Each invoker
 * holds a global reference to its object's class from construction until Dispose, and every method
 * ID lookup depends on it.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Persistence
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/IClientAccountManager", DoNotGenerateAcw=true)]
	public partial interface IClientAccountManager : global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager {


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getCustomEmail' and count(parameter)=0]"
		string CustomEmail {
			// Besides the Java name and JNI signature, each Register names a static handler
			// factory on the invoker; when a managed class implements this interface, that factory
			// supplies the delegate Java calls for this member.
			[Register ("getCustomEmail", "()Ljava/lang/String;", "GetGetCustomEmailHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
			// The setter maps to a separate Java method whose signature takes one String and
			// returns void, so the getter and setter are bound and dispatched independently.
			[Register ("setCustomEmail", "(Ljava/lang/String;)V", "GetSetCustomEmail_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] set;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getCustomIdentifier' and count(parameter)=0]"
		string CustomIdentifier {
			// Follows the same getter and setter pairing as CustomEmail, bound to
			// getCustomIdentifier and setCustomIdentifier.
			[Register ("getCustomIdentifier", "()Ljava/lang/String;", "GetGetCustomIdentifierHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
			[Register ("setCustomIdentifier", "(Ljava/lang/String;)V", "GetSetCustomIdentifier_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] set;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='hasCustomEmail' and count(parameter)=0]"
		bool HasCustomEmail {
			// The signature ()Z declares a Java boolean return, which marshals straight to a C#
			// bool with no reference handling.
			[Register ("hasCustomEmail", "()Z", "GetHasCustomEmailHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='hasCustomIdentifier' and count(parameter)=0]"
		bool HasCustomIdentifier {
			// Like HasCustomEmail, a read-only boolean with no setter bound.
			[Register ("hasCustomIdentifier", "()Z", "GetHasCustomIdentifierHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getLogin' and count(parameter)=0]"
		string Login {
			// Login, Password and Uuid register no setter, so neither Java nor managed code can
			// assign them through this interface.
			[Register ("getLogin", "()Ljava/lang/String;", "GetGetLoginHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getPassword' and count(parameter)=0]"
		string Password {
			[Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/interface[@name='IClientAccountManager']/method[@name='getUuid' and count(parameter)=0]"
		string Uuid {
			[Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler:Com.Telvilin.Sdk.Client.Persistence.IClientAccountManagerInvoker, RenbeTia")] get;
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

	/// <summary>
	/// Stands in for any Java object that implements the interface but has no managed class of its
	/// own, so managed code can call it through the interface; it also hosts the static callbacks
	/// used when Java calls a managed implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/IClientAccountManager", DoNotGenerateAcw=true)]
	internal class IClientAccountManagerInvoker : global::Java.Lang.Object, IClientAccountManager {

		/// <summary>
		/// Keyed to the interface's Java name, not to an implementing class, so java_class_ref
		/// below resolves to the interface class itself.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/client/persistence/IClientAccountManager", typeof (IClientAccountManagerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete runtime class of the wrapped object, held in class_ref, rather than
		/// the interface class held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class, created in the constructor and
		/// released in Dispose; every method ID below is looked up against it, so it must be valid
		/// before any member is called.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a peer for the handle typed as the interface; the transfer argument decides
		/// whether the handle's reference is taken over or left to the caller.
		/// </summary>
		public static IClientAccountManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClientAccountManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle, so an object that does not implement
		/// the interface is rejected with an InvalidCastException naming its actual Java class
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf checks against the interface class, so any Java class that implements
			// it passes, whatever its concrete type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.client.persistence.IClientAccountManager"));
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base disposal; setting the field to zero
		/// afterwards means a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is called inside the base constructor argument, so a wrong handle throws before
		/// any peer state is set.
		/// </summary>
		public IClientAccountManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which JNI frees when the current native
			// frame ends; it is promoted to a global reference for the lifetime of this invoker,
			// and the local one is deleted at once so it does not linger in the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each cb_ field caches one delegate shared by all instances; it is built on first
		/// request, and later requests return the same delegate.
		/// </summary>
		static Delegate cb_getCustomEmail;
		static Delegate GetGetCustomEmailHandler ()
		{
			// CreateDelegate wraps the static function for use as a native callback, adding the
			// runtime's exception handling around it.
			if (cb_getCustomEmail == null)
				cb_getCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomEmail);
			return cb_getCustomEmail;
		}

		/// <summary>
		/// Entry point when Java calls getCustomEmail on a managed implementation: the handle is
		/// resolved without taking ownership, since the reference belongs to the Java caller, and
		/// the managed string is returned as a new Java string reference.
		/// </summary>
		static IntPtr n_GetCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CustomEmail);
		}

		static Delegate cb_setCustomEmail_Ljava_lang_String_;
		static Delegate GetSetCustomEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomEmail_Ljava_lang_String_ == null)
				cb_setCustomEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomEmail_Ljava_lang_String_);
			return cb_setCustomEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied with DoNotTransfer, so the caller's reference stays
		/// alive and is not deleted here.
		/// </summary>
		static void n_SetCustomEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CustomEmail = p0;
		}

		/// <summary>
		/// Method IDs are cached per instance; zero means not yet looked up, so the first access
		/// pays for GetMethodID and later accesses reuse the ID.
		/// </summary>
		IntPtr id_getCustomEmail;
		IntPtr id_setCustomEmail_Ljava_lang_String_;
		public unsafe string CustomEmail {
			get {
				if (id_getCustomEmail == IntPtr.Zero)
					id_getCustomEmail = JNIEnv.GetMethodID (class_ref, "getCustomEmail", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString take ownership of the returned local reference
				// and delete it after copying, so repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomEmail), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setCustomEmail_Ljava_lang_String_ == IntPtr.Zero)
					id_setCustomEmail_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomEmail", "(Ljava/lang/String;)V");
				// The managed value becomes a new local reference, passed through a one-slot
				// JValue array on the stack and deleted right after the call; ten writes therefore
				// create and free ten references instead of leaving ten alive.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCustomEmail_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CustomIdentifier mirrors CustomEmail exactly: same delegate caching, same string
		/// conversion, same ownership of references.
		/// </summary>
		static Delegate cb_getCustomIdentifier;
		static Delegate GetGetCustomIdentifierHandler ()
		{
			if (cb_getCustomIdentifier == null)
				cb_getCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCustomIdentifier);
			return cb_getCustomIdentifier;
		}

		static IntPtr n_GetCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// Each handler resolves the managed object afresh from the handle on every call; the
			// static handlers keep nothing about the object between calls.
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CustomIdentifier);
		}

		static Delegate cb_setCustomIdentifier_Ljava_lang_String_;
		static Delegate GetSetCustomIdentifier_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomIdentifier_Ljava_lang_String_ == null)
				cb_setCustomIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomIdentifier_Ljava_lang_String_);
			return cb_setCustomIdentifier_Ljava_lang_String_;
		}

		static void n_SetCustomIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CustomIdentifier = p0;
		}

		IntPtr id_getCustomIdentifier;
		IntPtr id_setCustomIdentifier_Ljava_lang_String_;
		public unsafe string CustomIdentifier {
			get {
				if (id_getCustomIdentifier == IntPtr.Zero)
					id_getCustomIdentifier = JNIEnv.GetMethodID (class_ref, "getCustomIdentifier", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomIdentifier), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setCustomIdentifier_Ljava_lang_String_ == IntPtr.Zero)
					id_setCustomIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomIdentifier", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCustomIdentifier_Ljava_lang_String_, __args);
				// As in the CustomEmail setter, the temporary Java string is freed as soon as the
				// call returns.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_hasCustomEmail;
		static Delegate GetHasCustomEmailHandler ()
		{
			if (cb_hasCustomEmail == null)
				cb_hasCustomEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomEmail);
			return cb_hasCustomEmail;
		}

		/// <summary>
		/// Boolean members need no conversion in either direction, so the handler returns the
		/// managed property's value as it is.
		/// </summary>
		static bool n_HasCustomEmail (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomEmail;
		}

		IntPtr id_hasCustomEmail;
		public bool HasCustomEmail {
			get {
				if (id_hasCustomEmail == IntPtr.Zero)
					id_hasCustomEmail = JNIEnv.GetMethodID (class_ref, "hasCustomEmail", "()Z");
				// CallBooleanMethod returns the Java boolean as a C# bool; no reference is
				// created, so nothing needs deleting.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasCustomEmail);
			}
		}

		static Delegate cb_hasCustomIdentifier;
		static Delegate GetHasCustomIdentifierHandler ()
		{
			if (cb_hasCustomIdentifier == null)
				cb_hasCustomIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasCustomIdentifier);
			return cb_hasCustomIdentifier;
		}

		static bool n_HasCustomIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasCustomIdentifier;
		}

		IntPtr id_hasCustomIdentifier;
		public bool HasCustomIdentifier {
			get {
				if (id_hasCustomIdentifier == IntPtr.Zero)
					id_hasCustomIdentifier = JNIEnv.GetMethodID (class_ref, "hasCustomIdentifier", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasCustomIdentifier);
			}
		}

		/// <summary>
		/// Read-only getters have just one handler, one cb_ field and one method ID, with no setter
		/// counterpart.
		/// </summary>
		static Delegate cb_getLogin;
		static Delegate GetGetLoginHandler ()
		{
			if (cb_getLogin == null)
				cb_getLogin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogin);
			return cb_getLogin;
		}

		static IntPtr n_GetLogin (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Login);
		}

		IntPtr id_getLogin;
		public string Login {
			get {
				if (id_getLogin == IntPtr.Zero)
					id_getLogin = JNIEnv.GetMethodID (class_ref, "getLogin", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLogin), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPassword;
		static Delegate GetGetPasswordHandler ()
		{
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPassword);
			return cb_getPassword;
		}

		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each call to the handler creates a fresh Java string from the managed value, and the
			// returned local reference passes to the Java caller.
			return JNIEnv.NewString (__this.Password);
		}

		IntPtr id_getPassword;
		public string Password {
			get {
				if (id_getPassword == IntPtr.Zero)
					id_getPassword = JNIEnv.GetMethodID (class_ref, "getPassword", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPassword), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUuid;
		static Delegate GetGetUuidHandler ()
		{
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUuid);
			return cb_getUuid;
		}

		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Uuid);
		}

		IntPtr id_getUuid;
		public string Uuid {
			get {
				if (id_getUuid == IntPtr.Zero)
					id_getUuid = JNIEnv.GetMethodID (class_ref, "getUuid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUuid), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onPasswordUpdate_Ljava_lang_String_;
		static Delegate GetOnPasswordUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_onPasswordUpdate_Ljava_lang_String_ == null)
				cb_onPasswordUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPasswordUpdate_Ljava_lang_String_);
			return cb_onPasswordUpdate_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a password update from Java to the managed implementation after copying the
		/// string argument without taking over its reference.
		/// </summary>
		static void n_OnPasswordUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPasswordUpdate (p0);
		}

		IntPtr id_onPasswordUpdate_Ljava_lang_String_;
		/// <summary>
		/// Same single-argument pattern as the CustomEmail setter: one temporary Java string, freed
		/// after the void call returns.
		/// </summary>
		public unsafe void OnPasswordUpdate (string p0)
		{
			if (id_onPasswordUpdate_Ljava_lang_String_ == IntPtr.Zero)
				id_onPasswordUpdate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPasswordUpdate", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPasswordUpdate_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetOnSigningAttempt_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSigningAttempt_Ljava_lang_String_Ljava_lang_String_);
			return cb_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments are copied into managed strings before the call, and the managed result
		/// is turned into a new Java string that becomes the value Java receives.
		/// </summary>
		static IntPtr n_OnSigningAttempt_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.OnSigningAttempt (p0, p1));
			return __ret;
		}

		IntPtr id_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Order matters: both argument references must stay alive until CallObjectMethod returns,
		/// the result reference is consumed by GetString through TransferLocalRef, and only then
		/// are the two argument references deleted. A call thus creates three local references and
		/// frees all three.
		/// </summary>
		public unsafe string OnSigningAttempt (string p0, string p1)
		{
			if (id_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSigningAttempt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_onSigningAttempt_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_onSigningSuccess;
		static Delegate GetOnSigningSuccessHandler ()
		{
			if (cb_onSigningSuccess == null)
				cb_onSigningSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSigningSuccess);
			return cb_onSigningSuccess;
		}

		static void n_OnSigningSuccess (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSigningSuccess ();
		}

		IntPtr id_onSigningSuccess;
		/// <summary>
		/// No arguments and no result, so the call needs neither an argument array nor any
		/// reference cleanup.
		/// </summary>
		public void OnSigningSuccess ()
		{
			if (id_onSigningSuccess == IntPtr.Zero)
				id_onSigningSuccess = JNIEnv.GetMethodID (class_ref, "onSigningSuccess", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSigningSuccess);
		}

		static Delegate cb_setNewAnonymousClient;
		static Delegate GetSetNewAnonymousClientHandler ()
		{
			if (cb_setNewAnonymousClient == null)
				cb_setNewAnonymousClient = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetNewAnonymousClient);
			return cb_setNewAnonymousClient;
		}

		/// <summary>
		/// Like n_OnSigningSuccess, this only resolves the managed object and forwards the call.
		/// </summary>
		static void n_SetNewAnonymousClient (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNewAnonymousClient ();
		}

		IntPtr id_setNewAnonymousClient;
		public void SetNewAnonymousClient ()
		{
			if (id_setNewAnonymousClient == IntPtr.Zero)
				id_setNewAnonymousClient = JNIEnv.GetMethodID (class_ref, "setNewAnonymousClient", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setNewAnonymousClient);
		}

		/// <summary>
		/// From here on the members belong to the base interface IAuthAccountManager; C# requires
		/// the invoker to implement them as well, since IClientAccountManager extends that
		/// interface.
		/// </summary>
		static Delegate cb_getApiKey;
		static Delegate GetGetApiKeyHandler ()
		{
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The explicit cast to the base interface makes the call reach that interface's member
			// even when the implementing class implements it explicitly.
			return JNIEnv.NewString (((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).ApiKey);
		}

		IntPtr id_getApiKey;
		public string ApiKey {
			get {
				if (id_getApiKey == IntPtr.Zero)
					id_getApiKey = JNIEnv.GetMethodID (class_ref, "getApiKey", "()Ljava/lang/String;");
				// ApiKey is read-only at this level, and its Java getter is looked up on the
				// concrete class like every other member here.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApiKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isSignedIn;
		static Delegate GetIsSignedInHandler ()
		{
			if (cb_isSignedIn == null)
				cb_isSignedIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSignedIn);
			return cb_isSignedIn;
		}

		static bool n_IsSignedIn (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).IsSignedIn;
		}

		IntPtr id_isSignedIn;
		public bool IsSignedIn {
			get {
				if (id_isSignedIn == IntPtr.Zero)
					id_isSignedIn = JNIEnv.GetMethodID (class_ref, "isSignedIn", "()Z");
				// GetMethodID against class_ref also finds methods the Java class inherits, and
				// CallBooleanMethod dispatches virtually, so the object's own override runs.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isSignedIn);
			}
		}

		static Delegate cb_isTokenExpiring;
		static Delegate GetIsTokenExpiringHandler ()
		{
			if (cb_isTokenExpiring == null)
				cb_isTokenExpiring = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTokenExpiring);
			return cb_isTokenExpiring;
		}

		static bool n_IsTokenExpiring (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).IsTokenExpiring;
		}

		IntPtr id_isTokenExpiring;
		public bool IsTokenExpiring {
			get {
				if (id_isTokenExpiring == IntPtr.Zero)
					id_isTokenExpiring = JNIEnv.GetMethodID (class_ref, "isTokenExpiring", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isTokenExpiring);
			}
		}

		static Delegate cb_getToken;
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Token is a Java object, not a string, so the managed peer's reference is returned as
			// a new local handle rather than built with NewString.
			return JNIEnv.ToLocalJniHandle (((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).Token);
		}

		static Delegate cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		static Delegate GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_setToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SetToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Token reference without taking ownership; Java keeps its
			// reference.
			global::Com.Telvilin.Sdk.Core.Model.Token p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).Token = p0;
		}

		IntPtr id_getToken;
		IntPtr id_setToken_Lcom_telvilin_sdk_core_model_Token_;
		public unsafe global::Com.Telvilin.Sdk.Core.Model.Token Token {
			get {
				if (id_getToken == IntPtr.Zero)
					id_getToken = JNIEnv.GetMethodID (class_ref, "getToken", "()Lcom/telvilin/sdk/core/model/Token;");
				// The returned local reference is wrapped as a Token peer with TransferLocalRef,
				// so the peer takes over that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getToken), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setToken_Lcom_telvilin_sdk_core_model_Token_ == IntPtr.Zero)
					id_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNIEnv.GetMethodID (class_ref, "setToken", "(Lcom/telvilin/sdk/core/model/Token;)V");
				JValue* __args = stackalloc JValue [1];
				// The Token's existing handle is passed directly, with null mapped to IntPtr.Zero
				// so Java receives null; since no new reference is made here, nothing is deleted
				// after the call.
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : value.Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setToken_Lcom_telvilin_sdk_core_model_Token_, __args);
			}
		}

		static Delegate cb_clearToken;
		static Delegate GetClearTokenHandler ()
		{
			if (cb_clearToken == null)
				cb_clearToken = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearToken);
			return cb_clearToken;
		}

		static void n_ClearToken (IntPtr jnienv, IntPtr native__this)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).ClearToken ();
		}

		IntPtr id_clearToken;
		/// <summary>
		/// A void call with no arguments on the wrapped object; only the method ID lookup is
		/// cached.
		/// </summary>
		public void ClearToken ()
		{
			if (id_clearToken == IntPtr.Zero)
				id_clearToken = JNIEnv.GetMethodID (class_ref, "clearToken", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearToken);
		}

		static Delegate cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSetAuthToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IClientAccountManager __this = global::Java.Lang.Object.GetObject<IClientAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			((global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager) __this).SetAuthToken (p0, p1);
		}

		IntPtr id_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Two temporary Java strings are created, passed in a two-slot stack array and deleted
		/// after the void call, the same cleanup as OnSigningAttempt but without a result to
		/// convert.
		/// </summary>
		public unsafe void SetAuthToken (string p0, string p1)
		{
			if (id_setAuthToken_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthToken_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthToken", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAuthToken_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
