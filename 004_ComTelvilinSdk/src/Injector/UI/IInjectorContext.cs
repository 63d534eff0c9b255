/*
 * Binds the Java IInjectorContext interface. InjectorContext exposes the interface's NULL
 * constant, InjectorContextConsts is a deprecated alias of it, and IInjectorContextInvoker wraps
 * any Java object implementing the interface so that managed code can call onCloseButtonClicked,
 * onDeepLink and onOpenUrl on it. The invoker checks the handle's Java type before wrapping it. It
 * then keeps a global reference to the object's runtime class for its lifetime, and uses that
 * reference to look up each method ID the first time the method is called. The static n_ handlers
 * work in the other direction, turning a Java call into a call on the managed implementation.
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;


namespace Com.Telvilin.Sdk.Injector.UI {

	/// <java-name>
	/// com/telvilin/sdk/injector/ui/IInjectorContext
	/// </java-name>
	[Register ("com/telvilin/sdk/injector/ui/IInjectorContext", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'InjectorContext' type. This type will be removed in a future release.")]
	public abstract partial class InjectorContextConsts : InjectorContext {
		/// <summary>
		/// A private constructor on an abstract class means no code outside this class can
		/// instantiate or derive from it, so the class serves only as a name through which
		/// InjectorContext's static members are reached.
		/// </summary>
		private InjectorContextConsts () : base ()
		{
		}
	}


	/// <java-name>
	/// com/telvilin/sdk/injector/ui/IInjectorContext
	/// </java-name>
	[Register ("com/telvilin/sdk/injector/ui/IInjectorContext", DoNotGenerateAcw=true)]
	public abstract partial class InjectorContext : global::Java.Lang.Object {
		/// <summary>
		/// Internal, so only this assembly can derive from it; the class carries the interface's
		/// static members.
		/// </summary>
		internal InjectorContext () {}

		/// <summary>
		/// Peer-members table used only for reading the interface's static fields; the invoker
		/// keeps its own table.
		/// </summary>
		private static global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/injector/ui/IInjectorContext", typeof (InjectorContext));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.ui']/interface[@name='IInjectorContext']/field[@name='NULL']"
		[Register ("NULL")]
		public static global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext Null {
			// Reads the interface's NULL field on each access and wraps the result as an
			// IInjectorContext that owns the local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext> (_members.StaticFields.GetObjectValue ("NULL.Lcom/telvilin/sdk/injector/ui/IInjectorContext;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/ui/IInjectorContext", DoNotGenerateAcw=true)]
	internal class IInjectorContextInvoker : Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext {
		/// <summary>
		/// Shared by all invokers; java_class_ref takes the interface class from it for the type
		/// check in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/injector/ui/IInjectorContext", typeof (IInjectorContextInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object, captured in the constructor, instead of
		/// the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, or zero after Dispose. The method IDs
		/// below are looked up on it, so it must be set before any interface method is called.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a handle, typed as IInjectorContext; transfer follows
		/// the same ownership rules as the constructor.
		/// </summary>
		public static global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type is rejected with an
		/// InvalidCastException naming its actual class before any wrapper is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.injector.ui.IInjectorContext"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and zeroes the field, so a second Dispose skips the
		/// delete. base.Dispose then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IInjectorContextInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only during this call, so it
			// is promoted to a global reference for later method lookups and the local one is
			// deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCloseButtonClicked;
#pragma warning disable 0169
		/// <summary>
		/// Builds, on first request, the delegate through which Java calls to onCloseButtonClicked
		/// reach n_OnCloseButtonClicked, and caches it for reuse.
		/// </summary>
		static Delegate GetOnCloseButtonClickedHandler ()
		{
			if (cb_onCloseButtonClicked == null)
				cb_onCloseButtonClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCloseButtonClicked);
			return cb_onCloseButtonClicked;
		}

		static void n_OnCloseButtonClicked (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object behind the Java receiver without taking over the caller's
			// reference, then calls its interface method.
			global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseButtonClicked ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per invoker because it is resolved against this instance's class_ref; zero means
		/// the ID has not been looked up yet.
		/// </summary>
		IntPtr id_onCloseButtonClicked;
		public void OnCloseButtonClicked ()
		{
			if (id_onCloseButtonClicked == IntPtr.Zero)
				id_onCloseButtonClicked = JNIEnv.GetMethodID (class_ref, "onCloseButtonClicked", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onCloseButtonClicked);
		}

		static Delegate cb_onDeepLink_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnDeepLink_Ljava_lang_String_Handler ()
		{
			if (cb_onDeepLink_Ljava_lang_String_ == null)
				cb_onDeepLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeepLink_Ljava_lang_String_);
			return cb_onDeepLink_Ljava_lang_String_;
		}

		static void n_OnDeepLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string argument is read into a managed string; the reference itself stays
			// with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeepLink (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDeepLink_Ljava_lang_String_;
		/// <summary>
		/// Builds a Java local reference for the argument, calls onDeepLink on the wrapped object,
		/// and deletes the reference once the call returns.
		/// </summary>
		public unsafe void OnDeepLink (string p0)
		{
			if (id_onDeepLink_Ljava_lang_String_ == IntPtr.Zero)
				id_onDeepLink_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onDeepLink", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onDeepLink_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onOpenUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnOpenUrl_Ljava_lang_String_Handler ()
		{
			if (cb_onOpenUrl_Ljava_lang_String_ == null)
				cb_onOpenUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOpenUrl_Ljava_lang_String_);
			return cb_onOpenUrl_Ljava_lang_String_;
		}

		static void n_OnOpenUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.IInjectorContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnOpenUrl (p0);
		}
#pragma warning restore 0169

		IntPtr id_onOpenUrl_Ljava_lang_String_;
		/// <summary>
		/// Same steps as OnDeepLink, applied to onOpenUrl.
		/// </summary>
		public unsafe void OnOpenUrl (string p0)
		{
			if (id_onOpenUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_onOpenUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onOpenUrl", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onOpenUrl_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}
