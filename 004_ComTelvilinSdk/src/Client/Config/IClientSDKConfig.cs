/*
 * Lets .NET code use a Java client-SDK configuration object and lets Java call back into a .NET
 * implementation of it. The interface adds clone and setBaseURL to the inherited service-config
 * getters. The internal invoker wraps a Java handle. For managed-to-Java calls, it looks up and
 * caches each JNI method ID against a global class reference, calls the Java method, and converts
 * the result. For Java-to-managed calls, each static Get…Handler lazily builds and caches a
 * delegate that the runtime binds to the Java method. Java calls then reach an n_ method, which
 * resolves the managed peer and forwards the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.client.config']/interface[@name='IClientSDKConfig']"
	[Register ("com/telvilin/sdk/client/config/IClientSDKConfig", "", "Com.Telvilin.Sdk.Client.Config.IClientSDKConfigInvoker")]
	public partial interface IClientSDKConfig : global::Com.Telvilin.Sdk.Core.Config.IServiceConfig, global::Java.Lang.ICloneable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.config']/interface[@name='IClientSDKConfig']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler:Com.Telvilin.Sdk.Client.Config.IClientSDKConfigInvoker, RenbeTia")] global::Java.Lang.Object Clone ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.config']/interface[@name='IClientSDKConfig']/method[@name='setBaseURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBaseURL", "(Ljava/lang/String;)V", "GetSetBaseURL_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Client.Config.IClientSDKConfigInvoker, RenbeTia")]
		void SetBaseURL (string p0);

	}

	/// <summary>
	/// DoNotGenerateAcw=true stops an Android callable wrapper from being generated for the
	/// invoker, because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/config/IClientSDKConfig", DoNotGenerateAcw=true)]
	internal class IClientSDKConfigInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig {
		/// <summary>
		/// Caches peer-member lookups for the Java interface type; java_class_ref, JniPeerMembers
		/// and ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/client/config/IClientSDKConfig", typeof (IClientSDKConfigInvoker));
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface;
		/// every GetMethodID lookup below runs against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle; transfer decides whether ownership of the JNI
		/// reference moves to the wrapper.
		/// </summary>
		public static global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the Java
		/// interface throws InvalidCastException before anything is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.client.config.IClientSDKConfig"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes it, so a second Dispose skips the delete
		/// instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the local class reference to a global one, because local references die when
		/// the current JNI frame returns. The local reference is then deleted so it does not occupy
		/// the local reference table.
		/// </summary>
		public IClientSDKConfigInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached once per process; the Register attribute on Clone names GetCloneHandler by
		/// string, and the runtime finds it that way.
		/// </summary>
		static Delegate cb_clone;
#pragma warning disable 0169
		static Delegate GetCloneHandler ()
		{
			if (cb_clone == null)
				cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
			return cb_clone;
		}

		/// <summary>
		/// Java-to-managed entry: DoNotTransfer leaves the incoming reference owned by the Java
		/// caller, and ToLocalJniHandle hands back a new local reference for Java to own.
		/// </summary>
		static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Clone ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first call resolves the method ID; the ID is cached and reused after
		/// that.
		/// </summary>
		IntPtr id_clone;
		public global::Java.Lang.Object Clone ()
		{
			if (id_clone == IntPtr.Zero)
				id_clone = JNIEnv.GetMethodID (class_ref, "clone", "()Ljava/lang/Object;");
			// TransferLocalRef gives the returned local reference to the wrapper, so it is not
			// deleted here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_clone), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setBaseURL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseURL_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseURL_Ljava_lang_String_ == null)
				cb_setBaseURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseURL_Ljava_lang_String_);
			return cb_setBaseURL_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument is copied into a managed string without taking ownership of the
		/// caller's reference.
		/// </summary>
		static void n_SetBaseURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBaseURL (p0);
		}
#pragma warning restore 0169

		IntPtr id_setBaseURL_Ljava_lang_String_;
		/// <summary>
		/// NewString makes a local reference that a one-slot stackalloc JValue array carries as the
		/// argument. It is deleted after the call so repeated calls do not pile up local
		/// references.
		/// </summary>
		public unsafe void SetBaseURL (string p0)
		{
			if (id_setBaseURL_Ljava_lang_String_ == IntPtr.Zero)
				id_setBaseURL_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaseURL", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setBaseURL_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		/// <summary>
		/// The getters from here on come from the inherited service-config interface. Their
		/// Register attributes, as shown in IServiceConfig, name IServiceConfigInvoker's handlers
		/// rather than these.
		/// </summary>
		static Delegate cb_getApiDateFormat;
#pragma warning disable 0169
		static Delegate GetGetApiDateFormatHandler ()
		{
			if (cb_getApiDateFormat == null)
				cb_getApiDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiDateFormat);
			return cb_getApiDateFormat;
		}

		static IntPtr n_GetApiDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string is turned into a new local Java string, which Java owns on
			// return.
			return JNIEnv.NewString (__this.ApiDateFormat);
		}
#pragma warning restore 0169

		IntPtr id_getApiDateFormat;
		public unsafe string ApiDateFormat {
			get {
				if (id_getApiDateFormat == IntPtr.Zero)
					id_getApiDateFormat = JNIEnv.GetMethodID (class_ref, "getApiDateFormat", "()Ljava/lang/String;");
				// GetString converts the returned Java string and, because of TransferLocalRef,
				// releases its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApiDateFormat), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getApiVersion;
#pragma warning disable 0169
		static Delegate GetGetApiVersionHandler ()
		{
			if (cb_getApiVersion == null)
				cb_getApiVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiVersion);
			return cb_getApiVersion;
		}

		static IntPtr n_GetApiVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ApiVersion);
		}
#pragma warning restore 0169

		IntPtr id_getApiVersion;
		public unsafe string ApiVersion {
			get {
				if (id_getApiVersion == IntPtr.Zero)
					id_getApiVersion = JNIEnv.GetMethodID (class_ref, "getApiVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getApiVersion), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getBaseURL;
#pragma warning disable 0169
		static Delegate GetGetBaseURLHandler ()
		{
			if (cb_getBaseURL == null)
				cb_getBaseURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseURL);
			return cb_getBaseURL;
		}

		static IntPtr n_GetBaseURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BaseURL);
		}
#pragma warning restore 0169

		IntPtr id_getBaseURL;
		public unsafe string BaseURL {
			get {
				if (id_getBaseURL == IntPtr.Zero)
					id_getBaseURL = JNIEnv.GetMethodID (class_ref, "getBaseURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBaseURL), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getConnectTimeout;
#pragma warning disable 0169
		static Delegate GetGetConnectTimeoutHandler ()
		{
			if (cb_getConnectTimeout == null)
				cb_getConnectTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConnectTimeout);
			return cb_getConnectTimeout;
		}

		static int n_GetConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConnectTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getConnectTimeout;
		/// <summary>
		/// JNI signature "()I" and CallIntMethod pass the Java int through unchanged; the same
		/// holds for ReadTimeout.
		/// </summary>
		public unsafe int ConnectTimeout {
			get {
				if (id_getConnectTimeout == IntPtr.Zero)
					id_getConnectTimeout = JNIEnv.GetMethodID (class_ref, "getConnectTimeout", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getConnectTimeout);
			}
		}

		static Delegate cb_getReadTimeout;
#pragma warning disable 0169
		static Delegate GetGetReadTimeoutHandler ()
		{
			if (cb_getReadTimeout == null)
				cb_getReadTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReadTimeout);
			return cb_getReadTimeout;
		}

		static int n_GetReadTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getReadTimeout;
		public unsafe int ReadTimeout {
			get {
				if (id_getReadTimeout == IntPtr.Zero)
					id_getReadTimeout = JNIEnv.GetMethodID (class_ref, "getReadTimeout", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getReadTimeout);
			}
		}

		static Delegate cb_getWriteTimeout;
#pragma warning disable 0169
		static Delegate GetGetWriteTimeoutHandler ()
		{
			if (cb_getWriteTimeout == null)
				cb_getWriteTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetWriteTimeout);
			return cb_getWriteTimeout;
		}

		static long n_GetWriteTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Config.IClientSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getWriteTimeout;
		/// <summary>
		/// WriteTimeout is a long, unlike the two int timeouts. Its signature "()J", CallLongMethod
		/// and the Func&lt;…, long&gt; delegate must all change together if the type changes.
		/// </summary>
		public unsafe long WriteTimeout {
			get {
				if (id_getWriteTimeout == IntPtr.Zero)
					id_getWriteTimeout = JNIEnv.GetMethodID (class_ref, "getWriteTimeout", "()J");
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getWriteTimeout);
			}
		}

		/// <summary>
		/// Class of the Java interface itself, used only by Validate for the instance check;
		/// class_ref is the concrete class instead.
		/// </summary>
		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// The base wrapper is given the concrete class_ref and the managed peer type as its
		/// threshold class and type.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	}

}
