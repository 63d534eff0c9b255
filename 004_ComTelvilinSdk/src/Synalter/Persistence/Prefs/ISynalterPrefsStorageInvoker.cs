/*
 * Wraps a Java object that implements the ISynalterPrefsStorage Java interface, so managed code
 * can read and write a stored SynalterResponse and a long last-update value through it. Outgoing
 * calls go through four methods; each looks up its JNI method ID on the object's concrete class
 * once, caches it, and calls through JNIEnv. The n_ callbacks carry calls from Java back into a
 * managed implementation of the interface. The class reference taken in the constructor must
 * remain valid until Dispose, because every ID lookup depends on it.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Synalter.Persistence.Prefs {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/prefs/ISynalterPrefsStorage", DoNotGenerateAcw=true)]
	internal class ISynalterPrefsStorageInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage {
		/// <summary>
		/// Interface name paired with this wrapper type; its class handle is used only for the
		/// instance check in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/persistence/prefs/ISynalterPrefsStorage", typeof (ISynalterPrefsStorageInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set once in the constructor
		/// and cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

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

		/// <summary>
		/// Returns the existing managed peer for the handle or a new wrapper; transfer decides
		/// whether that wrapper takes over the reference.
		/// </summary>
		public static ISynalterPrefsStorage GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISynalterPrefsStorage> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores the handle, so a wrong object type fails with
		/// InvalidCastException, and the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.synalter.persistence.prefs.ISynalterPrefsStorage"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once, and the field is zeroed so a repeated Dispose
			// skips it. Base disposal comes last, after this class's own reference is gone.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		
		public ISynalterPrefsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference, promoted to global so it outlives this constructor call, then
			// freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_readLastSynalterUpdate;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate Java uses to reach n_ReadLastSynalterUpdate and keeps it in
		/// the static field.
		/// </summary>
		static Delegate GetReadLastSynalterUpdateHandler ()
		{
			if (cb_readLastSynalterUpdate == null)
				cb_readLastSynalterUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_ReadLastSynalterUpdate);
			return cb_readLastSynalterUpdate;
		}

		static long n_ReadLastSynalterUpdate (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is looked up without taking ownership of the Java caller's handle.
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadLastSynalterUpdate ();
		}
#pragma warning restore 0169

		IntPtr id_readLastSynalterUpdate;
		public unsafe long ReadLastSynalterUpdate ()
		{
			// "()J" is the JNI signature for no arguments returning long; the ID is looked up only
			// while the field is still zero.
			if (id_readLastSynalterUpdate == IntPtr.Zero)
				id_readLastSynalterUpdate = JNIEnv.GetMethodID (class_ref, "readLastSynalterUpdate", "()J");
			// The long comes back unchanged from the Java method; this side applies no conversion
			// or range check.
			return JNIEnv.CallLongMethod (base.Handle, id_readLastSynalterUpdate);
		}

		static Delegate cb_readSynalterResponse;
#pragma warning disable 0169
		static Delegate GetReadSynalterResponseHandler ()
		{
			if (cb_readSynalterResponse == null)
				cb_readSynalterResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ReadSynalterResponse);
			return cb_readSynalterResponse;
		}

		static IntPtr n_ReadSynalterResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SynalterResponse from the managed implementation is returned to Java as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ReadSynalterResponse ());
		}
#pragma warning restore 0169

		IntPtr id_readSynalterResponse;
		public unsafe global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse ReadSynalterResponse ()
		{
			if (id_readSynalterResponse == IntPtr.Zero)
				id_readSynalterResponse = JNIEnv.GetMethodID (class_ref, "readSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;");
			// The returned local reference is handed to the wrapper with TransferLocalRef, so the
			// wrapper is responsible for releasing it.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (JNIEnv.CallObjectMethod (base.Handle, id_readSynalterResponse), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_saveLastSynalterUpdate_J;
#pragma warning disable 0169
		static Delegate GetSaveLastSynalterUpdate_JHandler ()
		{
			if (cb_saveLastSynalterUpdate_J == null)
				cb_saveLastSynalterUpdate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SaveLastSynalterUpdate_J);
			return cb_saveLastSynalterUpdate_J;
		}

		/// <summary>
		/// p0 arrives as a plain Java long and is passed to the managed implementation unchanged.
		/// </summary>
		static void n_SaveLastSynalterUpdate_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveLastSynalterUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveLastSynalterUpdate_J;
		public unsafe void SaveLastSynalterUpdate (long p0)
		{
			// "(J)V" means one long argument and a void result.
			if (id_saveLastSynalterUpdate_J == IntPtr.Zero)
				id_saveLastSynalterUpdate_J = JNIEnv.GetMethodID (class_ref, "saveLastSynalterUpdate", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The single argument slot holds the long value directly; it is not wrapped in a Java
			// object.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (base.Handle, id_saveLastSynalterUpdate_J, __args);
		}

		static Delegate cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		static Delegate GetSaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		static void n_SaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming response handle stays owned by Java; only a managed wrapper is made for
			// it here.
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveSynalterResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		public unsafe void SaveSynalterResponse (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0)
		{
			if (id_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == IntPtr.Zero)
				id_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNIEnv.GetMethodID (class_ref, "saveSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V");
			JValue* __args = stackalloc JValue [1];
			// A null response becomes a zero handle, so the Java method receives null rather than
			// an invalid reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (base.Handle, id_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_, __args);
		}

	}
}
