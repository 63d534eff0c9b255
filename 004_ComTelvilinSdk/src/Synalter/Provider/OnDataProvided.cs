/*
 * Binds a Java callback interface for delivered responses and a Java data provider class that
 * fetches and saves responses. Calls go both ways. Managed callers reach Java through the peer
 * members table or cached JNI method IDs. Java reaches managed overrides through the `n_` methods,
 * whose delegates come from the `Get...Handler` methods. Each `n_` method wraps the raw JNI
 * handles as managed peers without taking ownership and forwards to the managed member, so a
 * managed subclass's override runs. The invoker wraps a Java object implementing the callback that
 * has no managed class of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Synalter.Provider {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/provider/OnDataProvided", DoNotGenerateAcw = true)]
	internal class IOnDataProvidedInvoker : global::Java.Lang.Object, IOnDataProvided {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object; created in the
		/// constructor, released in `Dispose`, and used to look up method IDs.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class of the interface itself, used by `Validate` to check that a handle implements it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete class, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw handle as the interface; `transfer` decides whether the handle's JNI
		/// reference is taken over.
		/// </summary>
		public static IOnDataProvided GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A Java object that does not
		/// implement the interface is therefore refused with an `InvalidCastException` naming its
		/// actual Java class, and no peer is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.synalter.provider.OnDataProvided"));
			return handle;
		}

		/// <summary>
		/// Zeroing `class_ref` after deleting it means a second `Dispose` deletes nothing twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class comes back as a local reference, which is only valid for the current JNI
		/// frame. It is promoted to a global reference that outlives the frame, and the local one
		/// is deleted so the local reference table does not grow.
		/// </summary>
		public IOnDataProvidedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate shared by all instances, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Creates once and then returns the delegate that lets Java call `n_OnDataProvided`; later
		/// requests get the same delegate instance.
		/// </summary>
		static Delegate GetOnDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		/// <summary>
		/// Java entry point: `native__this` is the Java object and `native_p0` the response. Both
		/// are wrapped with `DoNotTransfer` because those references belong to the JNI caller. The
		/// call then goes to the managed implementation.
		/// </summary>
		static void n_OnDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDataProvided (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, looked up from `class_ref` on the first call and reused
		/// afterwards, since a JNI method ID stays valid while its class is loaded.
		/// </summary>
		IntPtr id_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		public unsafe void OnDataProvided (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0)
		{
			if (id_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == IntPtr.Zero)
				id_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNIEnv.GetMethodID (class_ref, "onDataProvided", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V");
			// One argument slot holding the response's JNI reference for this call only.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A plain (virtual) JNI call, so the Java object's own implementation of
			// `onDataProvided` runs.
			JNIEnv.CallVoidMethod  (Handle, id_onDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_, __args);
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/provider/OnDataProvided", typeof (IOnDataProvidedInvoker));
	}

	/// <summary>
	/// Managed peer of the Java data provider. Its three virtual methods may be overridden in
	/// managed code, and Java calls to them reach the override through the `n_` callbacks below.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/provider/SynalterDataProvider", DoNotGenerateAcw = true)]
	public class SynalterDataProvider : global::Java.Lang.Object {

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
		/// The only constructor is protected, so managed code gets an instance from `Instance` or
		/// from Java rather than by `new`.
		/// </summary>
		protected SynalterDataProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/provider/SynalterDataProvider", typeof (SynalterDataProvider));

		/// <summary>
		/// Each read calls the static Java `getInstance()` and wraps the returned local reference
		/// as a managed peer that takes ownership of it.
		/// </summary>
		public static unsafe global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/telvilin/sdk/synalter/provider/SynalterDataProvider;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/synalter/provider/SynalterDataProvider;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for Java calls to `fetch`, created on the first request and shared by all
		/// instances.
		/// </summary>
		static Delegate cb_fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_;
#pragma warning disable 0169
		static Delegate GetFetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_Handler ()
		{
			if (cb_fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ == null)
				cb_fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_);
			return cb_fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_;
		}

		/// <summary>
		/// Java entry for `fetch`: copies the Java string into a managed string, wraps the listener
		/// as its peer without taking ownership of either reference, then calls the virtual `Fetch`
		/// so a managed override runs.
		/// </summary>
		static void n_Fetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ (IntPtr jnienv, IntPtr native__this, IntPtr native_componentInstance, IntPtr native_listener)
		{
			global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string componentInstance = global::Android.Runtime.JNIEnv.GetString (native_componentInstance, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided listener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Fetch (componentInstance, listener);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fetch", "(Ljava/lang/String;Lcom/telvilin/sdk/synalter/provider/OnDataProvided;)V", "GetFetch_Ljava_lang_String_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_Handler")]
		public virtual unsafe void Fetch (string componentInstance, global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided listener)
		{
			const string __id = "fetch.(Ljava/lang/String;Lcom/telvilin/sdk/synalter/provider/OnDataProvided;)V";
			IntPtr native_componentInstance = JNIEnv.NewString (componentInstance);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_componentInstance);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_componentInstance);
			}
		}

		/// <summary>
		/// Delegate for Java calls to `fetchOnNewThread`, built on first request.
		/// </summary>
		static Delegate cb_fetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_;
#pragma warning disable 0169
		static Delegate GetFetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_Handler ()
		{
			if (cb_fetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ == null)
				cb_fetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_);
			return cb_fetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_;
		}

		/// <summary>
		/// Java entry for `fetchOnNewThread`: wraps the listener without taking ownership and
		/// forwards to the virtual managed method.
		/// </summary>
		static void n_FetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided listener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.FetchOnNewThread (listener);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fetchOnNewThread", "(Lcom/telvilin/sdk/synalter/provider/OnDataProvided;)V", "GetFetchOnNewThread_Lcom_telvilin_sdk_synalter_provider_OnDataProvided_Handler")]
		public virtual unsafe void FetchOnNewThread (global::Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvided listener)
		{
			const string __id = "fetchOnNewThread.(Lcom/telvilin/sdk/synalter/provider/OnDataProvided;)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for Java calls to `saveSynalterData`, built on first request.
		/// </summary>
		static Delegate cb_saveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		static Delegate GetSaveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_saveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_saveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_saveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		/// <summary>
		/// Java entry for `saveSynalterData`: wraps the response without taking ownership and
		/// forwards to the virtual managed method.
		/// </summary>
		static void n_SaveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_synalterResponse)
		{
			global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Provider.SynalterDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse synalterResponse = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_synalterResponse, JniHandleOwnership.DoNotTransfer);
			__this.SaveSynalterData (synalterResponse);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("saveSynalterData", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetSaveSynalterData_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler")]
		public virtual unsafe void SaveSynalterData (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse synalterResponse)
		{
			const string __id = "saveSynalterData.(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((synalterResponse == null) ? IntPtr.Zero : ((global::Java.Lang.Object) synalterResponse).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
