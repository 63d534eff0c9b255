/*
 * Lets C# read a Java service configuration object through IServiceConfig, and lets a C#
 * implementation answer Java calls to the same six getters. IServiceConfigInvoker wraps a Java
 * instance. Its constructor checks the object's class and keeps a global reference to it. Each
 * property looks up its JNI method ID on first use and then calls that method on the wrapped
 * handle. The static n_ callbacks work in the opposite direction: Java passes a raw object handle,
 * the callback finds the C# implementation and returns its value, and strings are copied into new
 * Java strings. The Register attributes on the interface link each getter to its Java name, its
 * signature and its handler factory.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Config
{
	/// <summary>
	/// Binds this class to the Java interface name. DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced, because this class only wraps Java objects that already implement the
	/// interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/config/IServiceConfig", DoNotGenerateAcw=true)]
	internal class IServiceConfigInvoker : Java.Lang.Object, IServiceConfig {
		/// <summary>
		/// Member table for the Java interface type, shared by every instance; java_class_ref reads
		/// the interface class handle from it for the type check in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/core/config/IServiceConfig", typeof (IServiceConfigInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's own runtime class from class_ref, not the interface class
		/// held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set in the constructor and
		/// released in Dispose; every lazy method ID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;

		public static IServiceConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IServiceConfig> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle whose object does not implement
		/// the Java interface throws InvalidCastException naming its actual class before any peer
		/// is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.config.IServiceConfig"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The first Dispose leaves class_ref at zero, so a second Dispose call skips the
			// delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IServiceConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current native
			// frame. It is promoted to a global reference so it outlives that frame, and the local
			// one is then freed so the local reference table does not grow.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getApiDateFormat;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register string on ApiDateFormat; it wraps n_GetApiDateFormat
		/// with JNINativeWrapper.CreateDelegate on the first request and returns the cached
		/// delegate after that.
		/// </summary>
		static Delegate GetGetApiDateFormatHandler ()
		{
			if (cb_getApiDateFormat == null)
				cb_getApiDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiDateFormat);
			return cb_getApiDateFormat;
		}

		/// <summary>
		/// Runs when Java calls getApiDateFormat on a C# implementation; it finds the object for
		/// native__this with DoNotTransfer, leaving the reference with the caller, and reads the
		/// property.
		/// </summary>
		static IntPtr n_GetApiDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the string into a new Java string, whose handle becomes the JNI return value.
			return JNIEnv.NewString (__this.ApiDateFormat);
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is looked up against class_ref on the first read and cached per instance;
		/// zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_getApiDateFormat;
		public string ApiDateFormat {
			get {
				if (id_getApiDateFormat == IntPtr.Zero)
					id_getApiDateFormat = JNIEnv.GetMethodID (class_ref, "getApiDateFormat", "()Ljava/lang/String;");
				// CallObjectMethod returns a local string reference; TransferLocalRef makes
				// GetString free it after copying the text into a C# string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApiDateFormat), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApiVersion);
		}
#pragma warning restore 0169

		IntPtr id_getApiVersion;
		public string ApiVersion {
			get {
				if (id_getApiVersion == IntPtr.Zero)
					id_getApiVersion = JNIEnv.GetMethodID (class_ref, "getApiVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApiVersion), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaseURL);
		}
#pragma warning restore 0169

		IntPtr id_getBaseURL;
		public string BaseURL {
			get {
				if (id_getBaseURL == IntPtr.Zero)
					id_getBaseURL = JNIEnv.GetMethodID (class_ref, "getBaseURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseURL), JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// An int result passes through JNI as a plain value, so unlike the string getters no Java
		/// object is created here.
		/// </summary>
		static int n_GetConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getConnectTimeout;
		public int ConnectTimeout {
			get {
				if (id_getConnectTimeout == IntPtr.Zero)
					id_getConnectTimeout = JNIEnv.GetMethodID (class_ref, "getConnectTimeout", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getConnectTimeout);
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
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getReadTimeout;
		public int ReadTimeout {
			get {
				if (id_getReadTimeout == IntPtr.Zero)
					id_getReadTimeout = JNIEnv.GetMethodID (class_ref, "getReadTimeout", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getReadTimeout);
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

		/// <summary>
		/// WriteTimeout crosses JNI as a 64-bit long, the J in ()J, unlike the int connect and read
		/// timeouts.
		/// </summary>
		static long n_GetWriteTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.IServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteTimeout;
		}
#pragma warning restore 0169

		IntPtr id_getWriteTimeout;
		public long WriteTimeout {
			get {
				if (id_getWriteTimeout == IntPtr.Zero)
					id_getWriteTimeout = JNIEnv.GetMethodID (class_ref, "getWriteTimeout", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getWriteTimeout);
			}
		}

	}


	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']"
	[Register ("com/telvilin/sdk/core/config/IServiceConfig", "", "Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker")]
	public interface IServiceConfig : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getApiDateFormat' and count(parameter)=0]"
		string ApiDateFormat {
			// Links the getter to its Java name and signature and to the handler factory in
			// IServiceConfigInvoker, assembly RenbeTia; these names must match the methods above
			// or Java-to-C# calls cannot be bound.
			[Register ("getApiDateFormat", "()Ljava/lang/String;", "GetGetApiDateFormatHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getApiVersion' and count(parameter)=0]"
		string ApiVersion {
			[Register ("getApiVersion", "()Ljava/lang/String;", "GetGetApiVersionHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getBaseURL' and count(parameter)=0]"
		string BaseURL {
			[Register ("getBaseURL", "()Ljava/lang/String;", "GetGetBaseURLHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getConnectTimeout' and count(parameter)=0]"
		int ConnectTimeout {
			[Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getReadTimeout' and count(parameter)=0]"
		int ReadTimeout {
			[Register ("getReadTimeout", "()I", "GetGetReadTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getWriteTimeout' and count(parameter)=0]"
		long WriteTimeout {
			// The J return code must agree with the long property type and with the Func returning
			// long in GetGetWriteTimeoutHandler.
			[Register ("getWriteTimeout", "()J", "GetGetWriteTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get;
		}
	}

}
