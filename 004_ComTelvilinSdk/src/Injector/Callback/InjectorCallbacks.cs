/*
 * Binds a Java enum of callback sources and a Java listener interface with two boolean callbacks,
 * along with the event args the managed implementor raises. InjectorSource exposes enum constants
 * read from Java static fields, plus valueOf and values. IOnInjectorListenerInvoker works in both
 * directions. Managed calls to a Java implementation go through its instance methods, which cache
 * method IDs on the object's own class. Java calls to a managed implementation arrive at its
 * static n_ methods, named in the interface's Register attributes. DeepLinkEventArgs and
 * OpenUrlEventArgs carry the source and string argument, plus a writable Handled flag.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='InjectorSource']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/InjectorSource", DoNotGenerateAcw=true)]
	public sealed class InjectorSource : global::Java.Lang.Enum {
		/// <summary>
		/// Member table for the Java enum class; it resolves the static fields and methods below by
		/// name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/callback/InjectorSource", typeof (InjectorSource));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='InjectorSource']/field[@name='BANNER']"
		[Register ("BANNER")]
		public static global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource Banner {
			// Each access reads the static field from Java again. GetObject with TransferLocalRef
			// takes over the returned local reference.
			get {
				const string __id = "BANNER.Lcom/telvilin/sdk/injector/callback/InjectorSource;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='InjectorSource']/field[@name='WALKTHROUGH']"
		[Register ("WALKTHROUGH")]
		public static global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource Walkthrough {
			get {
				const string __id = "WALKTHROUGH.Lcom/telvilin/sdk/injector/callback/InjectorSource;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the enum class; `new` hides the inherited member of the same name.
		/// </summary>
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
		/// Only wraps enum constants that already exist in Java. Because the constructor is
		/// internal, code outside this assembly cannot create new constants.
		/// </summary>
		internal InjectorSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='InjectorSource']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/callback/InjectorSource;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/callback/InjectorSource;";
			// NewString makes a Java copy of name held by a local reference; a null name becomes a
			// zero handle. The finally block frees this reference even if valueOf throws, as a
			// Java enum does for a name matching no constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned constant is wrapped and its local reference is taken over by the
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/class[@name='InjectorSource']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/injector/callback/InjectorSource;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/injector/callback/InjectorSource;";
			try {
				// Java's values() returns a new array on each call. GetArray converts each element
				// to an InjectorSource wrapper and, with TransferLocalRef, frees the array's local
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource));
			} finally {
			}
		}
	}

	/// <summary>
	/// Event data for a deep link callback: P0 is the source and P1 the string argument received
	/// from Java. Handled is the only writable member, and the implementor returns it to Java.
	/// </summary>
	public class DeepLinkEventArgs : global::System.EventArgs {

		public DeepLinkEventArgs (bool handled, global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1) : base ()
		{
			this.handled = handled;
			this.p0 = p0;
			this.p1 = p1;
		}

		/// <summary>
		/// Set by the constructor, which IOnInjectorListenerImplementor calls with true; a handler
		/// may overwrite it.
		/// </summary>
		bool handled;
		public bool Handled {
			set { this.handled = value; }
			get { return handled; }
		}

		global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0;

		public global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource P0 {
			get { return p0; }
		}

		string p1;

		public string P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']"
	[Register ("com/telvilin/sdk/injector/callback/OnInjectorListener", "", "Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker")]
	public partial interface IOnInjectorListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']/method[@name='onDeepLink' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.injector.callback.InjectorSource'] and parameter[2][@type='java.lang.String']]"
		[Register ("onDeepLink", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z", "GetOnDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker, RenbeTia")]
		bool OnDeepLink (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']/method[@name='onOpenUrl' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.injector.callback.InjectorSource'] and parameter[2][@type='java.lang.String']]"
		[Register ("onOpenUrl", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z", "GetOnOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker, RenbeTia")]
		bool OnOpenUrl (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/OnInjectorListener", DoNotGenerateAcw=true)]
	internal class IOnInjectorListenerInvoker : global::Java.Lang.Object, IOnInjectorListener {

		/// <summary>
		/// Resolves the Java interface type. Its class handle, java_class_ref, is used only by
		/// Validate, while calls go through class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/callback/OnInjectorListener", typeof (IOnInjectorListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns class_ref, the wrapped object's concrete Java class, not the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own Java class. It is set in the constructor,
		/// released in Dispose, and used for every method ID lookup.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for handle typed as the interface; transfer controls ownership
		/// of the reference as in the constructors.
		/// </summary>
		public static new IOnInjectorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnInjectorListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A Java object that does not implement
		/// the interface therefore fails with an InvalidCastException that names its actual class,
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.injector.callback.OnInjectorListener"));
			return handle;
		}

		/// <summary>
		/// Global references are never freed automatically, so class_ref is deleted here. Zeroing
		/// it afterwards makes a repeated Dispose skip the delete rather than free the reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnInjectorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference that lasts as long as this wrapper, and
			// the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java calls to onDeepLink on a managed implementation. The runtime
		/// finds its getter through the handler name in the interface method's Register attribute.
		/// </summary>
		static Delegate cb_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler ()
		{
			if (cb_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ == null)
				cb_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_);
			return cb_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Arguments are wrapped without taking ownership, and GetString copies the Java string so
		/// that null stays null. The managed implementation's boolean goes back to Java as the
		/// method result.
		/// </summary>
		static bool n_OnDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnDeepLink (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID looked up on the first call and cached per instance. Because it is resolved
		/// against class_ref, it targets the wrapped object's own class.
		/// </summary>
		IntPtr id_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
		public unsafe bool OnDeepLink (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1)
		{
			if (id_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ == IntPtr.Zero)
				id_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onDeepLink", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z");
			// The managed string is copied into a Java local reference for the call and deleted
			// right after it. p0 passes its existing handle without a copy, and null becomes a
			// zero handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			// CallBooleanMethod is a virtual JNI call, so the Java object's own onDeepLink
			// implementation runs.
			bool __ret =  JNIEnv.CallBooleanMethod(Handle, id_onDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Same callback pattern as onDeepLink, for Java calls to onOpenUrl.
		/// </summary>
		static Delegate cb_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler ()
		{
			if (cb_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ == null)
				cb_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_);
			return cb_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
		}

		static bool n_OnOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListener __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnOpenUrl (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cached method ID, resolved against class_ref on the first call, as for
		/// onDeepLink.
		/// </summary>
		IntPtr id_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_;
		public unsafe bool OnOpenUrl (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1)
		{
			if (id_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ == IntPtr.Zero)
				id_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onOpenUrl", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			bool __ret =  JNIEnv.CallBooleanMethod(Handle, id_onOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}

	/// <summary>
	/// Event data for an open-URL callback, shaped like DeepLinkEventArgs: the source, the string
	/// argument and a writable Handled flag returned to Java.
	/// </summary>
	public class OpenUrlEventArgs : global::System.EventArgs {

		public OpenUrlEventArgs (bool handled, global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1) : base ()
		{
			this.handled = handled;
			this.p0 = p0;
			this.p1 = p1;
		}

		/// <summary>
		/// The implementor sets this to true before raising the event.
		/// </summary>
		bool handled;
		public bool Handled {
			set { this.handled = value; }
			get { return handled; }
		}

		global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0;

		public global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource P0 {
			get { return p0; }
		}

		string p1;

		public string P1 {
			get { return p1; }
		}
	}
}
