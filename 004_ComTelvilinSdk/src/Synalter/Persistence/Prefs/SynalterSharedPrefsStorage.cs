/*
 * Binds the Java class SynalterSharedPrefsStorage, a SharedPrefsStorage subclass that also
 * implements ISynalterPrefsStorage, to managed code. Instance gets the Java-side instance by
 * calling the static getInstance each time it is read. Each instance method builds a
 * "name.signature" key and calls the matching Java method on this object through _members. The
 * Register attributes name the Get…Handler methods, so Java can reach a managed override of these
 * virtual methods through the n_ callbacks. The data handled are a SynalterResponse and a long
 * last-update value.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Synalter.Persistence.Prefs {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/prefs/SynalterSharedPrefsStorage", DoNotGenerateAcw=true)]
	public class SynalterSharedPrefsStorage : global::Com.Telvilin.Sdk.Core.Persistence.Prefs.SharedPrefsStorage, global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage {
		/// <summary>
		/// Holds the Java class name and the managed type; every static and instance call below
		/// finds its method through it, keyed by name and JNI signature.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/persistence/prefs/SynalterSharedPrefsStorage", typeof (SynalterSharedPrefsStorage));

		/// <summary>
		/// Handle of the Java class itself, shared by every instance, unlike the per-object class
		/// reference the invokers keep.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Used when the runtime wraps an existing Java object; transfer tells the base class
		/// whether to take over the given reference.
		/// </summary>
		protected SynalterSharedPrefsStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/class[@name='SynalterSharedPrefsStorage']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/synalter/persistence/prefs/ISynalterPrefsStorage;", "GetGetInstanceHandler")]
			get {
				// The key must match the Java static method's name and signature exactly, or the
				// lookup fails at run time.
				const string __id = "getInstance.()Lcom/telvilin/sdk/synalter/persistence/prefs/ISynalterPrefsStorage;";
			
				// Static call with no arguments, so null is passed for the argument list.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Every read wraps whatever getInstance returns at that moment; nothing is cached
				// on the managed side.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_readLastSynalterUpdate;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on ReadLastSynalterUpdate,
		/// which is how the delegate is found; it is built once and reused.
		/// </summary>
		static Delegate GetReadLastSynalterUpdateHandler ()
		{
			if (cb_readLastSynalterUpdate == null)
				cb_readLastSynalterUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_ReadLastSynalterUpdate);
			return cb_readLastSynalterUpdate;
		}

		static long n_ReadLastSynalterUpdate (IntPtr jnienv, IntPtr native__this)
		{
			// The peer looked up here is the managed SynalterSharedPrefsStorage object, so an
			// override of ReadLastSynalterUpdate in a subclass runs.
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadLastSynalterUpdate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/class[@name='SynalterSharedPrefsStorage']/method[@name='readLastSynalterUpdate' and count(parameter)=0]"
		[Register ("readLastSynalterUpdate", "()J", "GetReadLastSynalterUpdateHandler")]
		public virtual unsafe long ReadLastSynalterUpdate ()
		{
			// "()J": no arguments, long result.
			const string __id = "readLastSynalterUpdate.()J";
		
			try {
				// The call goes to the Java method on this object through _members, and the long
				// is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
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
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.ReadSynalterResponse ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/class[@name='SynalterSharedPrefsStorage']/method[@name='readSynalterResponse' and count(parameter)=0]"
		[Register ("readSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;", "GetReadSynalterResponseHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse ReadSynalterResponse ()
		{
			// The key pairs the Java method name with its JNI signature, which returns a
			// SynalterResponse object.
			const string __id = "readSynalterResponse.()Lcom/telvilin/sdk/synalter/model/SynalterResponse;";
		
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and later release the local
				// reference the call returned.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_saveLastSynalterUpdate_J;
#pragma warning disable 0169
		static Delegate GetSaveLastSynalterUpdate_JHandler ()
		{
			// Built on the first request and stored, so later requests return the same delegate.
			if (cb_saveLastSynalterUpdate_J == null)
				cb_saveLastSynalterUpdate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SaveLastSynalterUpdate_J);
			return cb_saveLastSynalterUpdate_J;
		}

		static void n_SaveLastSynalterUpdate_J (IntPtr jnienv, IntPtr native__this, long time)
		{
			// Java keeps ownership of the this-handle; time is a plain long forwarded to the
			// managed method.
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveLastSynalterUpdate (time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/class[@name='SynalterSharedPrefsStorage']/method[@name='saveLastSynalterUpdate' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("saveLastSynalterUpdate", "(J)V", "GetSaveLastSynalterUpdate_JHandler")]
		public virtual unsafe void SaveLastSynalterUpdate (long time)
		{
			// "(J)V": one long argument, void result.
			const string __id = "saveLastSynalterUpdate.(J)V";
		
			try {
				// One stack-allocated argument slot; the long value goes into it unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (time);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		static Delegate GetSaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_saveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		static void n_SaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_synalterResponse)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.Prefs.SynalterSharedPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed wrapper for Java's argument, made without taking ownership of the handle.
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse synalterResponse = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_synalterResponse, JniHandleOwnership.DoNotTransfer);
			__this.SaveSynalterResponse (synalterResponse);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/class[@name='SynalterSharedPrefsStorage']/method[@name='saveSynalterResponse' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.synalter.model.SynalterResponse']]"
		[Register ("saveSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetSaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler")]
		public virtual unsafe void SaveSynalterResponse (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse synalterResponse)
		{
			// Signature with one SynalterResponse argument and a void result.
			const string __id = "saveSynalterResponse.(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V";
		
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null response is sent as a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((synalterResponse is null) ? IntPtr.Zero : ((global::Java.Lang.Object) synalterResponse).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
