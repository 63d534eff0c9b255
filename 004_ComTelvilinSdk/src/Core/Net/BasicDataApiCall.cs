/*
 * Bridges a Java data API-call object and managed code in both directions, following the same
 * pattern as BasicApiCall. Outgoing calls pack listener handles into JNI argument arrays and
 * invoke Java methods through the static _members table. Incoming calls reach the static n_
 * methods through lazily cached delegates that wrap the Java arguments and call the managed
 * virtual methods. Unlike BasicApiCall, it exposes no onSuccess or onFailure, and execute takes a
 * data listener for success as well as failure. The Java type parameter T is erased, so the
 * listeners are untyped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicDataApiCall']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/BasicDataApiCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T"})]
	public class BasicDataApiCall : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.IDataApiCall {

		// Raw JNI class reference, read from this type's own _members table, which names
		// BasicDataApiCall rather than BasicApiCall.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Binds lookups on this object to this class's member table; the class does not derive
		// from BasicApiCall, so it needs its own.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// The threshold members mark the Java class and managed type where this wrapper's bindings
		// apply; the runtime compares against them when dispatching.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java handle; transfer decides whether this wrapper takes over the JNI
		// reference.
		protected BasicDataApiCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// This cache is separate from BasicApiCall's cb_cancel, since static fields are per class.
		// It is filled on the first GetCancelHandler call and kept so the registered native
		// pointer stays valid.
		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}
#pragma warning restore 0169
		// Runs when Java calls cancel on a managed peer; the Java this is borrowed
		// (DoNotTransfer), and the virtual Cancel reaches any override.
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Core.Net.BasicDataApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		static Delegate cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_;
#pragma warning disable 0169
		static Delegate GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler ()
		{
			if (cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ == null)
				cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_);
			return cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_;
		}
#pragma warning restore 0169
		static IntPtr n_DoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doFinallyListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicDataApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IActionListener doFinallyListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IActionListener> (native_doFinallyListener, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference that Java owns, leaving the wrapper's
			// own handle untouched.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoFinally (doFinallyListener));
			return __ret;
		}

		static Delegate cb_execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler ()
		{
			if (cb_execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ == null)
				cb_execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_);
			return cb_execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_;
		}
#pragma warning restore 0169
		// Both handles are unwrapped as IDataActionListener, matching the Java signature, where
		// both execute parameters are DataActionListener.
		static void n_Execute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSuccessListener, IntPtr native_onFailureListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicDataApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onSuccessListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IDataActionListener> (native_onSuccessListener, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onFailureListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IDataActionListener> (native_onFailureListener, JniHandleOwnership.DoNotTransfer);
			__this.Execute (onSuccessListener, onFailureListener);
		}

		static Delegate cb_onSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_;
#pragma warning disable 0169
		static Delegate GetOnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler ()
		{
			if (cb_onSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_ == null)
				cb_onSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_);
			return cb_onSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_;
		}
#pragma warning restore 0169
		// Java-to-managed path for onSubscribe: the listener is borrowed, OnSubscribe is called
		// virtually, and its result returns to Java as a fresh local reference.
		static IntPtr n_OnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSubscribeListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicDataApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSubscribeListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IActionListener> (native_onSubscribeListener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnSubscribe (onSubscribeListener));
			return __ret;
		}

		// Member table built once at type initialisation and keyed to this class's JNI name; every
		// outgoing call and class_ref use it.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/BasicDataApiCall", typeof (BasicDataApiCall));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicDataApiCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// Java name plus JNI signature; it must match the Java method exactly or the call
			// fails.
			const string __id = "cancel.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicDataApiCall']/method[@name='doFinally' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener<com.telvilin.sdk.core.net.BasicDataApiCall<T>>']]"
		[Register ("doFinally", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;", "GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Net.BasicDataApiCall DoFinally (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener doFinallyListener)
		{
			const string __id = "doFinally.(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (doFinallyListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) doFinallyListener).Handle);
				// The returned local reference is transferred to the wrapper, which owns it from
				// then on; the raw BasicDataApiCall type stands for the erased generic.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicDataApiCall']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.core.listeners.DataActionListener<T>'] and parameter[2][@type='com.telvilin.sdk.core.listeners.DataActionListener<com.telvilin.sdk.core.net.ApiError>']]"
		[Register ("execute", "(Lcom/telvilin/sdk/core/listeners/DataActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V", "GetExecute_Lcom_telvilin_sdk_core_listeners_DataActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler")]
		public virtual unsafe void Execute (global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onSuccessListener, global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onFailureListener)
		{
			// Per the Java declaration, the failure listener is a DataActionListener of ApiError,
			// but JNI signatures carry no type arguments, so both parameters appear as the same
			// raw type.
			const string __id = "execute.(Lcom/telvilin/sdk/core/listeners/DataActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V";
			try {
				// Two slots in Java parameter order, success then failure, valid only for this
				// frame's synchronous call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listener becomes a Java null; any other must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (onSuccessListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSuccessListener).Handle);
				__args [1] = new JniArgumentValue (onFailureListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onFailureListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicDataApiCall']/method[@name='onSubscribe' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener<com.telvilin.sdk.core.net.BasicDataApiCall<T>>']]"
		[Register ("onSubscribe", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;", "GetOnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Net.BasicDataApiCall OnSubscribe (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSubscribeListener)
		{
			const string __id = "onSubscribe.(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicDataApiCall;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onSubscribeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSubscribeListener).Handle);
				// Same ownership rule as DoFinally: TransferLocalRef gives the returned reference
				// to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicDataApiCall> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
