/*
 * Binds an abstract Java listener class for banner events so managed code can subclass it and
 * override OnPresented, OnClosed and ShouldPresent. When Java calls one of these methods on an
 * instance of a managed subclass, the call enters through the matching static n_ method. The
 * runtime finds that method through the handler name in the Register attribute, and the call is
 * dispatched to the override. Calling the virtual methods from managed code forwards to the Java
 * implementation through _members. The static Null property reads and writes a Java static field
 * of this class.
 */
using System;
using Android.Runtime;
using Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/OnBannerListener", DoNotGenerateAcw=true)]
	public abstract class OnBannerListener : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/callback/OnBannerListener", typeof (OnBannerListener));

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

		/// <summary>
		/// Used by the runtime, and by OnBannerListenerInvoker, to wrap a Java instance that
		/// already exists.
		/// </summary>
		protected OnBannerListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']/constructor[@name='OnBannerListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OnBannerListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means Java created the object and the runtime is attaching the
			// managed peer, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Because of GetType(), a managed subclass gets an instance of its own Java class,
				// whose methods call back into its overrides. The handle must be set before
				// FinishCreateInstance runs the constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
			finally {
			}
		}

		/// <summary>
		/// Callback created on first request and reused; it is found through the handler name in
		/// OnClosed's Register attribute.
		/// </summary>
		static Delegate cb_onClosed;
		static Delegate GetOnClosedHandler ()
		{
			if (cb_onClosed == null)
				cb_onClosed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnClosed);
			return cb_onClosed;
		}

		/// <summary>
		/// Java entry point: the receiving object is wrapped without taking its reference, then the
		/// virtual call reaches a managed override if one exists.
		/// </summary>
		static void n_OnClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnClosed ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']/method[@name='onClosed' and count(parameter)=0]"
		[Register ("onClosed", "()V", "GetOnClosedHandler")]
		public virtual unsafe void OnClosed ()
		{
			const string __id = "onClosed.()V";
			try {
				// For a managed subclass, Java.Interop invokes this class's Java onClosed
				// non-virtually, so an override that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback for onPresented, created on first request like cb_onClosed.
		/// </summary>
		static Delegate cb_onPresented;
		static Delegate GetOnPresentedHandler ()
		{
			if (cb_onPresented == null)
				cb_onPresented = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPresented);
			return cb_onPresented;
		}

		static void n_OnPresented (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPresented ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']/method[@name='onPresented' and count(parameter)=0]"
		[Register ("onPresented", "()V", "GetOnPresentedHandler")]
		public virtual unsafe void OnPresented ()
		{
			const string __id = "onPresented.()V";
			try {
				// Same non-virtual forwarding for a managed subclass as in OnClosed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_shouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		static Delegate GetShouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler ()
		{
			if (cb_shouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == null)
				cb_shouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_);
			return cb_shouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		}

		/// <summary>
		/// The banner reference is borrowed from the calling frame, and a Java null becomes a null
		/// banner. The override's boolean is returned to Java.
		/// </summary>
		static bool n_ShouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_banner)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> (native_banner, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ShouldPresent (banner);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']/method[@name='shouldPresent' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
		[Register ("shouldPresent", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)Z", "GetShouldPresent_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler")]
		public virtual unsafe bool ShouldPresent (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner)
		{
			const string __id = "shouldPresent.(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The banner handle is passed without copying, so ownership stays with the managed
				// wrapper; null is sent as Java null.
				__args [0] = new JniArgumentValue ((banner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) banner).Handle);
				// Returns whatever the Java shouldPresent implementation returns.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='OnBannerListener']/field[@name='NULL']"
		[Register ("NULL")]
		public static global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener Null {
			get {
				const string __id = "NULL.Lcom/telvilin/sdk/injector/callback/OnBannerListener;";
				// Each read fetches the static field from Java again and wraps it, taking over the
				// local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.OnBannerListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "NULL.Lcom/telvilin/sdk/injector/callback/OnBannerListener;";
				// ToLocalJniHandle makes a local reference for value that lasts only for the
				// store. The Java field refers to the object itself, so the local reference is
				// deleted in finally even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value); try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
