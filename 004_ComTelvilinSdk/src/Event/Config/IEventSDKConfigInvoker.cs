/*
 * Wraps any Java object that implements the IEventSDKConfig interface so managed code can read its
 * settings: the three event settings and six inherited service settings. The constructor checks
 * that the handle implements the interface and keeps a global reference to the object's own Java
 * class. Each getter looks up its method ID against that class once, caches it in an instance
 * field, and calls through JNIEnv. The static handler and n_ methods form the reverse path for
 * Java calling a managed implementation. Dispose frees the class reference before the base
 * releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Telvilin.Sdk.Core.Config;

namespace Com.Telvilin.Sdk.Event.Config {

	[global::Android.Runtime.Register ("com/telvilin/sdk/event/config/IEventSDKConfig", DoNotGenerateAcw=true)]
	
	internal class IEventSDKConfigInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Event.Config.IEventSDKConfig {
		/// <summary>
		/// Keyed by the interface name, so java_class_ref below is the interface class that
		/// Validate tests against.
		/// </summary>
		static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/event/config/IEventSDKConfig", typeof (IEventSDKConfigInvoker));

		/// <summary>
		/// This is the interface class; the instance field class_ref holds the concrete class of
		/// the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw JNI handle into the interface through the runtime's object lookup; transfer
		/// decides who owns the reference afterwards.
		/// </summary>
		public static Com.Telvilin.Sdk.Event.Config.IEventSDKConfig GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so an object that is not an IEventSDKConfig fails
		/// with InvalidCastException, naming both class names, before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.event.config.IEventSDKConfig"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference made in the constructor and zeroes the field, so a
		/// second call skips the delete; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time this body runs, Handle is set and has passed Validate.
		/// </summary>
		public IEventSDKConfigInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference valid only in the current JNI frame. It is
			// promoted to a global one for later getter calls, and the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class; all method ID lookups use it
		/// until Dispose clears it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Each cb_ field caches one delegate shared by all instances; each id_ field caches a
		/// method ID for this instance, with zero meaning not yet looked up.
		/// </summary>
		static Delegate cb_getAutoFlushTimeoutMs;
		IntPtr id_getAutoFlushTimeoutMs;
		static Delegate cb_getBatchMaxSize;
		IntPtr id_getBatchMaxSize;
		static Delegate cb_getBatchMinSize;
		IntPtr id_getBatchMinSize;
		static Delegate cb_getApiDateFormat;
		IntPtr id_getApiDateFormat;
		static Delegate cb_getApiVersion;
		IntPtr id_getApiVersion;
		static Delegate cb_getBaseURL;
		IntPtr id_getBaseURL;
		static Delegate cb_getConnectTimeout;
		IntPtr id_getConnectTimeout;
		static Delegate cb_getReadTimeout;
		IntPtr id_getReadTimeout;
		static Delegate cb_getWriteTimeout;
		IntPtr id_getWriteTimeout;

		/// <summary>
		/// Creates the delegate on first request only; JNINativeWrapper wraps
		/// n_GetAutoFlushTimeoutMs so native code can call it.
		/// </summary>
		static Delegate GetGetAutoFlushTimeoutMsHandler ()
		{
			if (cb_getAutoFlushTimeoutMs == null)
				cb_getAutoFlushTimeoutMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAutoFlushTimeoutMs);
			return cb_getAutoFlushTimeoutMs;
		}

		/// <summary>
		/// Java passes its environment and the caller object. DoNotTransfer leaves Java as owner,
		/// and the value comes from the managed implementation's property.
		/// </summary>
		static int n_GetAutoFlushTimeoutMs (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoFlushTimeoutMs;
		}

		/// <summary>
		/// The method ID is resolved once per instance. On the first read this calls GetMethodID
		/// and then CallIntMethod; every later read calls only CallIntMethod.
		/// </summary>
		public int AutoFlushTimeoutMs {
			get {
				if (id_getAutoFlushTimeoutMs == IntPtr.Zero)
					id_getAutoFlushTimeoutMs = JNIEnv.GetMethodID (class_ref, "getAutoFlushTimeoutMs", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getAutoFlushTimeoutMs);
			}
		}

		static Delegate GetGetBatchMaxSizeHandler ()
		{
			if (cb_getBatchMaxSize == null)
				cb_getBatchMaxSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBatchMaxSize);
			return cb_getBatchMaxSize;
		}

		static int n_GetBatchMaxSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatchMaxSize;
		}

		/// <summary>
		/// Same lazy ID lookup and int call as AutoFlushTimeoutMs, for getBatchMaxSize.
		/// </summary>
		public int BatchMaxSize {
			get {
				if (id_getBatchMaxSize == IntPtr.Zero)
					id_getBatchMaxSize = JNIEnv.GetMethodID (class_ref, "getBatchMaxSize", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getBatchMaxSize);
			}
		}

		static Delegate GetGetBatchMinSizeHandler ()
		{
			if (cb_getBatchMinSize == null)
				cb_getBatchMinSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBatchMinSize);
			return cb_getBatchMinSize;
		}

		static int n_GetBatchMinSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BatchMinSize;
		}

		/// <summary>
		/// Same pattern again, for getBatchMinSize.
		/// </summary>
		public int BatchMinSize {
			get {
				if (id_getBatchMinSize == IntPtr.Zero)
					id_getBatchMinSize = JNIEnv.GetMethodID (class_ref, "getBatchMinSize", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getBatchMinSize);
			}
		}

		static Delegate GetGetApiDateFormatHandler ()
		{
			if (cb_getApiDateFormat == null)
				cb_getApiDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiDateFormat);
			return cb_getApiDateFormat;
		}

		/// <summary>
		/// The explicit IServiceConfig cast picks the inherited member. NewString creates a Java
		/// string from the managed one to return to the caller.
		/// </summary>
		static IntPtr n_GetApiDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).ApiDateFormat);
		}

		public string ApiDateFormat {
			get {
				if (id_getApiDateFormat == IntPtr.Zero)
					id_getApiDateFormat = JNIEnv.GetMethodID (class_ref, "getApiDateFormat", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string. GetString copies it
				// into a managed string and, with TransferLocalRef, frees that reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApiDateFormat), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetApiVersionHandler ()
		{
			if (cb_getApiVersion == null)
				cb_getApiVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiVersion);
			return cb_getApiVersion;
		}

		static IntPtr n_GetApiVersion (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).ApiVersion);
		}

		/// <summary>
		/// String getter with the same lookup and conversion steps as ApiDateFormat.
		/// </summary>
		public string ApiVersion {
			get {
				if (id_getApiVersion == IntPtr.Zero)
					id_getApiVersion = JNIEnv.GetMethodID (class_ref, "getApiVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApiVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetBaseURLHandler ()
		{
			if (cb_getBaseURL == null)
				cb_getBaseURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseURL);
			return cb_getBaseURL;
		}

		static IntPtr n_GetBaseURL (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).BaseURL);
		}

		/// <summary>
		/// String getter, same steps, for getBaseURL.
		/// </summary>
		public string BaseURL {
			get {
				if (id_getBaseURL == IntPtr.Zero)
					id_getBaseURL = JNIEnv.GetMethodID (class_ref, "getBaseURL", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBaseURL), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetConnectTimeoutHandler ()
		{
			if (cb_getConnectTimeout == null)
				cb_getConnectTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConnectTimeout);
			return cb_getConnectTimeout;
		}

		static int n_GetConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).ConnectTimeout;
		}

		/// <summary>
		/// Int getter for an inherited service setting; the ID is resolved against the concrete
		/// class on first use.
		/// </summary>
		public int ConnectTimeout {
			get {
				if (id_getConnectTimeout == IntPtr.Zero)
					id_getConnectTimeout = JNIEnv.GetMethodID (class_ref, "getConnectTimeout", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getConnectTimeout);
			}
		}

		static Delegate GetGetReadTimeoutHandler ()
		{
			if (cb_getReadTimeout == null)
				cb_getReadTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReadTimeout);
			return cb_getReadTimeout;
		}

		static int n_GetReadTimeout (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).ReadTimeout;
		}

		/// <summary>
		/// Same int-getter pattern, for getReadTimeout.
		/// </summary>
		public int ReadTimeout {
			get {
				if (id_getReadTimeout == IntPtr.Zero)
					id_getReadTimeout = JNIEnv.GetMethodID (class_ref, "getReadTimeout", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getReadTimeout);
			}
		}

		/// <summary>
		/// The delegate returns long to match the J return type of getWriteTimeout.
		/// </summary>
		static Delegate GetGetWriteTimeoutHandler ()
		{
			if (cb_getWriteTimeout == null)
				cb_getWriteTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetWriteTimeout);
			return cb_getWriteTimeout;
		}

		static long n_GetWriteTimeout (IntPtr jnienv, IntPtr native__this)
		{
			Com.Telvilin.Sdk.Event.Config.IEventSDKConfig __this = global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Event.Config.IEventSDKConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return ((Com.Telvilin.Sdk.Core.Config.IServiceConfig)__this).WriteTimeout;
		}

		/// <summary>
		/// This is the only getter here using a ()J signature and CallLongMethod. An int signature
		/// would not match the Java method, and the lookup would fail.
		/// </summary>
		public long WriteTimeout {
			get {
				if (id_getWriteTimeout == IntPtr.Zero)
					id_getWriteTimeout = JNIEnv.GetMethodID (class_ref, "getWriteTimeout", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getWriteTimeout);
			}
		}

	}
}
