/*
 * Wraps a Java broadcast receiver class so managed code can create it, attach a banner listener,
 * build intents for the banner closed and presented actions, and read those two action strings.
 * Each member forwards to the Java side through the shared _members table, which resolves classes,
 * methods and fields by JNI name and signature. Java calls to onReceive or setListener enter
 * through the static n_ methods. Those methods wrap the raw handles and dispatch to the managed
 * virtual methods, so a managed subclass can override them.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/BannerBroadcastReceiver", DoNotGenerateAcw=true)]
	public class BannerBroadcastReceiver : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// Shared by every member of this class. It resolves and caches JNI method and field IDs
		/// for the Java class named here, keyed by name-plus-signature strings like those in each
		/// __id.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/callback/BannerBroadcastReceiver", typeof (BannerBroadcastReceiver));

		/// <summary>
		/// Raw JNI handle of this Java class. The `new` modifier hides the inherited member of the
		/// same name so this wrapper reports its own class rather than the base receiver's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this identifies this binding layer to the runtime. The
		/// runtime uses it when deciding whether a call on an instance of a managed subclass must
		/// go to the Java implementation declared here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance. With TransferLocalRef or
		/// TransferGlobalRef the wrapper takes over the given reference; with DoNotTransfer the
		/// caller keeps it.
		/// </summary>
		protected BannerBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/constructor[@name='BannerBroadcastReceiver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BannerBroadcastReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java constructed it
			// and the runtime is attaching this managed peer. Creating a second Java object would
			// orphan the first, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// StartCreateInstance creates the Java object for the type returned by GetType(),
				// so a managed subclass gets an instance of its own Java class. SetHandle takes
				// over the returned local reference before FinishCreateInstance runs the
				// no-argument constructor on that object; keep this order.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/method[@name='createBannerClosedIntent' and count(parameter)=0]"
		[Register ("createBannerClosedIntent", "()Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent CreateBannerClosedIntent ()
		{
			try {
				// Calls the Java static factory. GetObject with TransferLocalRef makes the Intent
				// wrapper own the returned local reference; a null result from Java arrives as a
				// zero handle and becomes null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createBannerClosedIntent.()Landroid/content/Intent;", null);
				var __rsval = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/method[@name='createBannerPresentedIntent' and count(parameter)=0]"
		[Register ("createBannerPresentedIntent", "()Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent CreateBannerPresentedIntent ()
		{
			try {
				// Same ownership pattern as CreateBannerClosedIntent, using the presented-intent
				// factory.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createBannerPresentedIntent.()Landroid/content/Intent;", null);
				var __rsval = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __rsval;
			} finally {
			}
		}

		/// <summary>
		/// Created on first request and reused afterwards. The runtime finds the getter below
		/// through the handler name in OnReceive's Register attribute when it binds a managed
		/// subclass that overrides OnReceive.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Entry point for Java calls to onReceive. The receiver, context and intent are wrapped
		/// with DoNotTransfer because their references belong to the calling JNI frame. The virtual
		/// call then lets a managed override run.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.BannerBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.BannerBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
		{
			// The method name plus JNI signature is the key _members uses to look up and cache the
			// method ID.
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			try {
				// The argument array lives on the stack for this call only. A null context or
				// intent becomes a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// For a managed subclass, Java.Interop invokes this class's Java onReceive
				// non-virtually. As a result, an override that calls base reaches the Java code
				// instead of re-entering itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for Java calls to setListener; it is found through the handler name in
		/// SetListener's Register attribute.
		/// </summary>
		static Delegate cb_setListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_;
		static Delegate GetSetListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_Handler ()
		{
			if (cb_setListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_ == null)
				cb_setListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_);
			return cb_setListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_;
		}

		/// <summary>
		/// The listener reference is only borrowed from the calling frame. A Java null arrives as a
		/// zero handle and becomes a null listener.
		/// </summary>
		static void n_SetListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.BannerBroadcastReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.BannerBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener listener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.callback.OnBannerListener']]"
		[Register ("setListener", "(Lcom/telvilin/sdk/injector/callback/OnBannerListener;)V", "GetSetListener_Lcom_telvilin_sdk_injector_callback_OnBannerListener_Handler")]
		public virtual unsafe void SetListener (global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener listener)
		{
			const string __id = "setListener.(Lcom/telvilin/sdk/injector/callback/OnBannerListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's handle is passed without copying, so the managed wrapper keeps
				// ownership. A null listener is sent to Java as null.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/field[@name='ACTION_BANNER_CLOSED']"
		[Register ("ACTION_BANNER_CLOSED")]
		public static string ActionBannerClosed {
			// The Java static field is read again on every access rather than cached here.
			get {
				const string __id = "ACTION_BANNER_CLOSED.Ljava/lang/String;";
				// JNIEnv.GetString copies the Java string into a managed string and, with
				// TransferLocalRef, frees the local reference. A null field yields null.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='BannerBroadcastReceiver']/field[@name='ACTION_BANNER_PRESENTED']"
		[Register ("ACTION_BANNER_PRESENTED")]
		public static string ActionBannerPresented {
			get {
				const string __id = "ACTION_BANNER_PRESENTED.Ljava/lang/String;";
				// Same per-access read and string conversion as ActionBannerClosed.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
