/*
 * Exposes a Java configuration class to .NET as ServiceConfig. Its getters read an API date
 * format, an API version, a base URL and connect, read and write timeouts, and a static Instance
 * accessor returns a config object. Each managed getter calls the matching Java method through the
 * shared _members lookup, so a Java subclass's override is the one that answers. In the other
 * direction, each Register attribute names a handler factory that gives Java a cached delegate to
 * an n_ callback. That callback finds the managed object for the Java this pointer and returns the
 * managed property's value, which lets .NET subclasses override the getters.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Config
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']"
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/config/ServiceConfig", DoNotGenerateAcw=true)]
	public class ServiceConfig : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Config.IServiceConfig
	{
		/// <summary>
		/// Handle of the Java class object, taken from the peer type that _members resolves by its
		/// JNI name.
		/// </summary>
		internal static new  IntPtr class_ref {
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
		/// Single shared member table for the class: it holds the JNI class name and the managed
		/// type, and every instance and static call below looks up its method here by a
		/// "name.signature" string.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/config/ServiceConfig", typeof (ServiceConfig));

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes ownership of the reference passed in.
		/// </summary>
		protected ServiceConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/constructor[@name='ServiceConfig' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		protected unsafe ServiceConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, for example because the runtime is wrapping an object
			// Java created, no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// StartCreateInstance is given GetType() rather than a fixed type, so a managed
				// subclass gets its own Java peer built with the no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new object arrives as a local reference that the wrapper takes over with
				// TransferLocalRef. It is stored before FinishCreateInstance, which is passed
				// this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getApiDateFormat;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetApiDateFormat on the first call, caches it in
		/// cb_getApiDateFormat and returns that same delegate on later calls; the other
		/// Get...Handler methods work the same way.
		/// </summary>
		static Delegate GetGetApiDateFormatHandler ()
		{
			if (cb_getApiDateFormat == null)
				cb_getApiDateFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiDateFormat);
			return cb_getApiDateFormat;
		}

		/// <summary>
		/// Runs when Java calls getApiDateFormat on an object backed by .NET: GetObject finds the
		/// managed wrapper for native__this without taking ownership of that reference.
		/// </summary>
		static IntPtr n_GetApiDateFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java string, and its handle is what Java receives.
			return JNIEnv.NewString (__this.ApiDateFormat);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getApiDateFormat' and count(parameter)=0]"
		public virtual unsafe string ApiDateFormat {
			[Register ("getApiDateFormat", "()Ljava/lang/String;", "GetGetApiDateFormatHandler")]
			get {
				// Dispatch is virtual on the Java side, so a Java subclass's getApiDateFormat is
				// the one that runs; the result comes back as a local reference.
				global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApiDateFormat.()Ljava/lang/String;", this, null);
				// GetString reads the Java string into a managed string and, with
				// TransferLocalRef, takes over the local reference so the caller has none left to
				// release.
				return JNIEnv.GetString (_result.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApiVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getApiVersion' and count(parameter)=0]"
		public virtual unsafe string ApiVersion {
			[Register ("getApiVersion", "()Ljava/lang/String;", "GetGetApiVersionHandler")]
			get {
				global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApiVersion.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (_result.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaseURL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getBaseURL' and count(parameter)=0]"
		public virtual unsafe string BaseURL {
			[Register ("getBaseURL", "()Ljava/lang/String;", "GetGetBaseURLHandler")]
			get {
				global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseURL.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (_result.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Integer results such as the connect timeout go back to Java directly as a JNI int, with
		/// no reference to create or convert.
		/// </summary>
		static int n_GetConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectTimeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getConnectTimeout' and count(parameter)=0]"
		public virtual unsafe int ConnectTimeout {
			[Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler")]
			get {
				const string __id = "getConnectTimeout.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Core.Config.IServiceConfig Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/core/config/IServiceConfig;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/core/config/IServiceConfig;";
				// A static call on the Java class with no arguments and no target object, unlike
				// the instance getters above.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The returned object is wrapped as the IServiceConfig interface rather than as
				// ServiceConfig, and the wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.IServiceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadTimeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getReadTimeout' and count(parameter)=0]"
		public virtual unsafe int ReadTimeout {
			[Register ("getReadTimeout", "()I", "GetGetReadTimeoutHandler")]
			get {
				const string __id = "getReadTimeout.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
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
		/// Only the write timeout crosses as a long (JNI signature J); the connect and read
		/// timeouts are int.
		/// </summary>
		static long n_GetWriteTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Config.ServiceConfig __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Config.ServiceConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WriteTimeout;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/class[@name='ServiceConfig']/method[@name='getWriteTimeout' and count(parameter)=0]"
		public virtual unsafe long WriteTimeout {
			[Register ("getWriteTimeout", "()J", "GetGetWriteTimeoutHandler")]
			get {
				const string __id = "getWriteTimeout.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

	}
}
