/*
 * Bridges a Java API-call object and managed code in both directions. Outgoing calls go through
 * the static _members table: methods with arguments pack them into a stack-allocated JNI array,
 * with null becoming a Java null, and invoke the Java virtual method named by its
 * name-and-signature id. Incoming calls land in the static n_ methods, whose delegates the
 * Get...Handler methods named in each Register attribute create once and cache. These wrap the
 * Java arguments without taking ownership and call the managed virtual method, so a subclass
 * override runs. Java's type parameter T is erased, so listeners and the success value are
 * untyped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/BasicApiCall", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T"})]
	public class BasicApiCall : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.IApiCall {

		// Raw JNI reference to the Java class, read from the shared _members table rather than
		// looked up by name again.
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Points the runtime at the static _members table, so method lookups through this object
		// use the Java class BasicApiCall.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType mark the Java class and managed type where this
		// wrapper's bindings apply; the runtime compares an object's type against them when
		// choosing how to dispatch a call.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object handle; transfer says whether the new wrapper takes over
		// the JNI reference or leaves it with the caller. Being protected, it is reached through
		// subclasses or when GetObject wraps a handle returned from Java.
		protected BasicApiCall (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Cached delegate for the Java-to-managed cancel path; it is null until GetCancelHandler
		// first runs, then kept so native code's pointer to it stays valid.
		static Delegate cb_cancel;
#pragma warning disable 0169
		// Named in Cancel's Register attribute; the runtime asks for it when a managed subclass
		// overrides Cancel and registers the returned delegate as the Java method's native
		// implementation.
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}
#pragma warning restore 0169
		// Entry point when Java calls cancel on an object with a managed peer. The Java this is
		// resolved with DoNotTransfer because the JNI reference belongs to the caller's frame, and
		// the virtual Cancel dispatches to any override.
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		static Delegate cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_;
#pragma warning disable 0169
		// Same lazy create-and-cache pattern as GetCancelHandler, but the delegate returns an
		// IntPtr because Java's doFinally returns an object.
		static Delegate GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler ()
		{
			if (cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ == null)
				cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_);
			return cb_doFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_;
		}
#pragma warning restore 0169
		// Unwraps the listener, calls DoFinally and hands back the result with ToLocalJniHandle,
		// which gives Java a fresh local reference rather than the wrapper's own handle, so the
		// wrapper keeps its reference.
		static IntPtr n_DoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doFinallyListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer wraps the listener as IActionListener without taking over Java's
			// reference to it.
			global::Com.Telvilin.Sdk.Core.Listeners.IActionListener doFinallyListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IActionListener> (native_doFinallyListener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoFinally (doFinallyListener));
			return __ret;
		}

		static Delegate cb_execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_;
#pragma warning disable 0169
		static Delegate GetExecute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler ()
		{
			if (cb_execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ == null)
				cb_execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_);
			return cb_execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_;
		}
#pragma warning restore 0169
		// Java-to-managed path for execute: both listener handles are unwrapped in Java parameter
		// order, success first, and passed to the virtual Execute.
		static void n_Execute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSuccessListener, IntPtr native_onFailureListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSuccessListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IActionListener> (native_onSuccessListener, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onFailureListener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener> (native_onFailureListener, JniHandleOwnership.DoNotTransfer);
			__this.Execute (onSuccessListener, onFailureListener);
		}

		static Delegate cb_onFailure_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnFailure_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onFailure_Ljava_lang_Throwable_ == null)
				cb_onFailure_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Ljava_lang_Throwable_);
			return cb_onFailure_Ljava_lang_Throwable_;
		}
#pragma warning restore 0169
		// Lets Java's onFailure reach a managed override of the protected OnFailure; the throwable
		// is wrapped, not owned.
		static void n_OnFailure_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_throwable)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (throwable);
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
		static IntPtr n_OnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSubscribeListener)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSubscribeListener = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Listeners.IActionListener> (native_onSubscribeListener, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnSubscribe (onSubscribeListener));
			return __ret;
		}

		static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}
#pragma warning restore 0169
		// The response arrives as a plain Java.Lang.Object because the Java signature erases T to
		// java.lang.Object, so an override must cast it itself.
		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			Com.Telvilin.Sdk.Core.Net.BasicApiCall __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object response = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (response);
		}

		// Shared member table keyed to the JNI class name; every outgoing call and class_ref go
		// through it, and it is built once when the type initialises, before any instance exists.
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/BasicApiCall", typeof (BasicApiCall));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// The id joins the Java method name and its JNI signature; it must match the Java
			// class exactly or the lookup fails when the call is made.
			const string __id = "cancel.()V";
			try {
				// There are no arguments, so null is passed instead of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='doFinally' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener<com.telvilin.sdk.core.net.BasicApiCall<T>>']]"
		[Register ("doFinally", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;", "GetDoFinally_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Net.BasicApiCall DoFinally (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener doFinallyListener)
		{
			// The Java parameter is ActionListener<BasicApiCall<T>>, but JNI signatures carry no
			// generics, so the raw interface type is used and the return type is the raw class.
			const string __id = "doFinally.(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;";
			try {
				// The argument array lives on this frame only, which is enough because the JNI
				// call completes before the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a Java null; any other listener must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before the call.
				__args [0] = new JniArgumentValue (doFinallyListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) doFinallyListener).Handle);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns and releases it; if a wrapper for that Java object already exists,
				// GetObject returns it.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='execute' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener'] and parameter[2][@type='com.telvilin.sdk.core.listeners.DataActionListener<T>']]"
		[Register ("execute", "(Lcom/telvilin/sdk/core/listeners/ActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V", "GetExecute_Lcom_telvilin_sdk_core_listeners_ActionListener_Lcom_telvilin_sdk_core_listeners_DataActionListener_Handler")]
		public virtual unsafe void Execute (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSuccessListener, global::Com.Telvilin.Sdk.Core.Listeners.IDataActionListener onFailureListener)
		{
			const string __id = "execute.(Lcom/telvilin/sdk/core/listeners/ActionListener;Lcom/telvilin/sdk/core/listeners/DataActionListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the Java signature: success listener first, failure
				// listener second.
				__args [0] = new JniArgumentValue (onSuccessListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSuccessListener).Handle);
				__args [1] = new JniArgumentValue (onFailureListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onFailureListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='onFailure' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onFailure", "(Ljava/lang/Throwable;)V", "GetOnFailure_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe void OnFailure (global::Java.Lang.Throwable throwable)
		{
			const string __id = "onFailure.(Ljava/lang/Throwable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Throwable is already a Java peer, so its own handle is passed directly with no
				// extra reference to release.
				__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='onSubscribe' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.ActionListener<com.telvilin.sdk.core.net.BasicApiCall<T>>']]"
		[Register ("onSubscribe", "(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;", "GetOnSubscribe_Lcom_telvilin_sdk_core_listeners_ActionListener_Handler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Core.Net.BasicApiCall OnSubscribe (global::Com.Telvilin.Sdk.Core.Listeners.IActionListener onSubscribeListener)
		{
			const string __id = "onSubscribe.(Lcom/telvilin/sdk/core/listeners/ActionListener;)Lcom/telvilin/sdk/core/net/BasicApiCall;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (onSubscribeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onSubscribeListener).Handle);
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Core.Net.BasicApiCall> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.net']/class[@name='BasicApiCall']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		protected virtual unsafe void OnSuccess (global::Java.Lang.Object response)
		{
			const string __id = "onSuccess.(Ljava/lang/Object;)V";
			// Unlike the listener methods, the response is turned into a new local reference, so
			// the finally block must delete it; doing so there releases it even if the Java call
			// throws.
			IntPtr native_response = JNIEnv.ToLocalJniHandle (response);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_response);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_response);
			}
		}
	}
}
