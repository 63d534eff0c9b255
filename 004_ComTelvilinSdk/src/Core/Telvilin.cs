/*
 * Wraps a Java SDK class and its nested builder so that managed Android code can call them through
 * JNI. The outer class offers static read-only properties; each one calls the matching Java static
 * getter on every read and converts the result into a managed string, int, bool or wrapper. A
 * Builder is reached through the static With method. Each setter marshals one argument, calls the
 * Java method virtually and wraps the builder Java returns, so calls chain until Build, which
 * returns nothing. Each class resolves its methods through its own static JniPeerMembers cache.
 * Per-method connector delegates let Java reach overrides written in managed subclasses of
 * Builder.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']"
	[global::Android.Runtime.Register("com/telvilin/sdk/core/Telvilin", DoNotGenerateAcw=true)]
	public class Telvilin : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name. It caches method lookups keyed by
		/// strings of the form "name.descriptor", such as "getMaxBatchSize.()I" for a no-argument
		/// method returning int. Every property and the constructor below invoke through this one
		/// instance, so the name here must match the Java class exactly or method resolution fails
		/// at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/Telvilin", typeof (Telvilin));

		/// <summary>
		/// Exposes the raw JNI handle of the Java class object held by _members. The cache owns
		/// that reference, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own cache makes the base Java.Lang.Object machinery resolve
		/// members against this Java class rather than against a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members. Together they mark this
		/// binding as the boundary between the bound Java class and any managed subclass the
		/// runtime sees.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the type registered in _members, typeof(Telvilin), and not GetType(), so a
		/// subclass instance still reports this binding type here.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether the wrapper takes over the given reference or leaves it with the caller. No Java
		/// constructor runs on this path.
		/// </summary>
		protected Telvilin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/constructor[@name='Telvilin' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Telvilin () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be attached when the Java side created the object first and
			// this constructor runs only to give it a managed peer. Creating a second Java object
			// then would leave one wrapper with two Java objects, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance is given GetType() rather than typeof(Telvilin). A managed
			// subclass therefore gets a Java peer of its own generated type, which is how
			// overrides become visible to Java.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the local reference returned by StartCreateInstance.
			// TransferLocalRef lets the runtime keep a lasting reference and release the local
			// one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the object where StartCreateInstance
			// left that step open. It must come after SetHandle because it works on this and needs
			// the handle already attached.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Calls the Java static getAppId on every read, and nothing is cached on the managed side,
		/// so two reads can differ if Java state changes in between. JNIEnv.GetString copies the
		/// text into a new managed string. With TransferLocalRef, it also releases the local
		/// reference that the call returned.
		/// </summary>
		public static unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getAppId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// The lookup key combines the Java method name with its descriptor
				// "()Ljava/lang/String;", meaning no arguments and a String result.
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getAppId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the managed wrapper for the Java Context that getApplicationContext hands back.
		/// GetObject reuses a wrapper already registered for that Java object or creates one, and
		/// takes ownership of the returned local reference.
		/// </summary>
		public static unsafe global::Android.Content.Context ApplicationContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getApplicationContext' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.StaticMethods.InvokeObjectMethod ("getApplicationContext.()Landroid/content/Context;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// InvokeInt32Method returns a primitive int by value, so unlike the string and object
		/// getters there is no reference to release. No unit conversion happens here; the value is
		/// exactly what the Java getter returns.
		/// </summary>
		public static unsafe int AutoFlushTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getAutoFlushTimeout' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAutoFlushTimeout", "()I", "GetGetAutoFlushTimeoutHandler")]
			get {
				// The "()I" descriptor means no arguments and an int result.
				int __ret = _members.StaticMethods.InvokeInt32Method ("getAutoFlushTimeout.()I", null);
				return __ret;
			}
		}

		/// <summary>
		/// Follows the same read path as AppId: one Java static call per read, with the result
		/// copied into a new managed string.
		/// </summary>
		public static unsafe string BaseUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getBaseUrl' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBaseUrl", "()Ljava/lang/String;", "GetGetBaseUrlHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getBaseUrl.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the value through the Java getter each time and returns it as a new managed
		/// string. The managed side keeps no copy between reads.
		/// </summary>
		public static unsafe string BusinessApiKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getBusinessApiKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBusinessApiKey", "()Ljava/lang/String;", "GetGetBusinessApiKeyHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getBusinessApiKey.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Works like BusinessApiKey but calls getClientApiKey. The two keys are separate Java
		/// getters, each with its own cached method lookup.
		/// </summary>
		public static unsafe string ClientApiKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getClientApiKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClientApiKey", "()Ljava/lang/String;", "GetGetClientApiKeyHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getClientApiKey.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The "()Z" descriptor means the Java getter takes nothing and returns boolean.
		/// InvokeBooleanMethod hands that back directly as a C# bool.
		/// </summary>
		public static unsafe bool ClientRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getClientRefresh' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClientRefresh", "()Z", "GetGetClientRefreshHandler")]
			get {
				bool __ret = _members.StaticMethods.InvokeBooleanMethod ("getClientRefresh.()Z", null);
				return __ret;
			}
		}

		/// <summary>
		/// Wraps the Java object from getCustomClientAuthConfig as the bound CustomClientAuthConfig
		/// type. The descriptor inside the lookup string must name the same Java class as the
		/// Register attribute, or method resolution fails.
		/// </summary>
		public static unsafe global::Com.Telvilin.Sdk.Client.CustomClientAuthConfig CustomClientAuthConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getCustomClientAuthConfig' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCustomClientAuthConfig", "()Lcom/telvilin/sdk/client/CustomClientAuthConfig;", "GetGetCustomClientAuthConfigHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.CustomClientAuthConfig> (_members.StaticMethods.InvokeObjectMethod ("getCustomClientAuthConfig.()Lcom/telvilin/sdk/client/CustomClientAuthConfig;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads getMaxBatchSize as a plain int. Nothing here checks it against MinBatchSize, so
		/// any ordering between the two is left to the Java side.
		/// </summary>
		public static unsafe int MaxBatchSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getMaxBatchSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMaxBatchSize", "()I", "GetGetMaxBatchSizeHandler")]
			get {
				int __ret = _members.StaticMethods.InvokeInt32Method ("getMaxBatchSize.()I", null);
				return __ret;
			}
		}

		/// <summary>
		/// Read with its own JNI call, independent of MaxBatchSize. Reading both properties
		/// therefore makes two separate calls, not one consistent snapshot.
		/// </summary>
		public static unsafe int MinBatchSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getMinBatchSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMinBatchSize", "()I", "GetGetMinBatchSizeHandler")]
			get {
				int __ret = _members.StaticMethods.InvokeInt32Method ("getMinBatchSize.()I", null);
				return __ret;
			}
		}

		/// <summary>
		/// Returns the boolean from getTelvilinDebugMode. The Builder method
		/// TelvilinDebugMode(bool) is a different member on the nested class and calls a different
		/// Java method.
		/// </summary>
		public static unsafe bool TelvilinDebugMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin']/method[@name='getTelvilinDebugMode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTelvilinDebugMode", "()Z", "GetGetTelvilinDebugModeHandler")]
			get {
				bool __ret = _members.StaticMethods.InvokeBooleanMethod ("getTelvilinDebugMode.()Z", null);
				return __ret;
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/Telvilin$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate member cache for the nested Java class Telvilin$Builder. It is resolved
			/// independently of the outer class's _members.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/Telvilin$Builder", typeof (Builder));

			/// <summary>
			/// Raw handle of the nested Java class, taken from the Builder cache and not from the
			/// outer class's _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class the Builder cache. Instance calls such as "build.()V" are then
			/// resolved on Telvilin$Builder and not on the outer class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Like the outer class, ThresholdClass and ThresholdType both come from this class's
			/// own cache.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports typeof(Builder) from the cache even for a managed subclass instance.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This is the only constructor, and it only wraps an existing Java builder handle.
			/// Public code gets a Builder from With or from the setters' return values, not by
			/// constructing one directly.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the connector delegate for baseUrl. It is built the first time it is requested
			/// and reused afterwards.
			/// </summary>
			static Delegate cb_baseUrl_Ljava_lang_String_;
			/// <summary>
			/// This method is named in the Register attribute of BaseUrl(string). The runtime asks
			/// for it when a managed subclass overrides that method, and Java then calls the
			/// returned delegate. JNINativeWrapper.CreateDelegate wraps n_BaseUrl so that managed
			/// exceptions are handled at the JNI boundary.
			/// </summary>
			static Delegate GetBaseUrl_Ljava_lang_String_Handler ()
			{
				if (cb_baseUrl_Ljava_lang_String_ == null)
					cb_baseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BaseUrl_Ljava_lang_String_);
				return cb_baseUrl_Ljava_lang_String_;
			}

			/// <summary>
			/// Java enters managed code here. It finds the wrapper for the Java builder, copies the
			/// Java string into a managed one, and calls the virtual BaseUrl so that an override
			/// runs. DoNotTransfer is used because Java still owns both incoming references.
			/// ToLocalJniHandle produces a new local reference for Java to own as the return value.
			/// </summary>
			static IntPtr n_BaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseUrl)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var baseUrl = global::Android.Runtime.JNIEnv.GetString (native_baseUrl, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BaseUrl (baseUrl));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='baseUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("baseUrl", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetBaseUrl_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder BaseUrl (string baseUrl)
			{
				// Creates a Java string from the managed argument as a local reference that this
				// method owns until the finally block.
				IntPtr native_baseUrl = global::Android.Runtime.JNIEnv.NewString (baseUrl);
				try {
					// stackalloc keeps the single JNI argument on the stack. It only has to live
					// for this call, because Java reads the argument during the invocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_baseUrl);
					// InvokeVirtualObjectMethod dispatches virtually, so a Java override of
					// baseUrl runs. The descriptor means one String in and a Telvilin$Builder out.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("baseUrl.(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", this, __args);
					// Wraps whatever builder Java returns and takes over its local reference. If
					// Java returns the same object as this, GetObject can hand back the existing
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the string's local reference in finally, so it is released even if
					// the Java call throws. JNI local references are limited, and a long setter
					// chain on one thread would otherwise pile them up.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_baseUrl);
				}
			}

			/// <summary>
			/// Holds the connector delegate for build, reused after its first creation.
			/// </summary>
			static Delegate cb_build;
			/// <summary>
			/// Uses Action rather than Func because the Java method returns void, so the native
			/// entry point returns nothing to Java.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Resolves the wrapper for the Java builder without taking its reference and calls the
			/// virtual Build. No return handle needs to be created.
			/// </summary>
			static void n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Build ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()V", "GetBuildHandler")]
			public virtual unsafe void Build ()
			{
				// Build returns void. Whatever it sets up stays on the Java side, and this call
				// returns nothing to managed code.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("build.()V", this, null);
			}

			/// <summary>
			/// The suffix follows JNI descriptor letters, Z for boolean. This keeps the cached
			/// delegate distinct from ones for other parameter types.
			/// </summary>
			static Delegate cb_clientRefresh_Z;
			/// <summary>
			/// The delegate type lists the JNI environment, the Java this, the boolean argument and
			/// the returned builder reference, in that order.
			/// </summary>
			static Delegate GetClientRefresh_ZHandler ()
			{
				if (cb_clientRefresh_Z == null)
					cb_clientRefresh_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ClientRefresh_Z);
				return cb_clientRefresh_Z;
			}

			/// <summary>
			/// The boolean arrives by value, so it needs no conversion or reference handling before
			/// ClientRefresh is called.
			/// </summary>
			static IntPtr n_ClientRefresh_Z (IntPtr jnienv, IntPtr native__this, bool clientRefresh)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ClientRefresh (clientRefresh));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='clientRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("clientRefresh", "(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetClientRefresh_ZHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder ClientRefresh (bool clientRefresh)
			{
				// The const string is the cache key. It must equal "name.descriptor" exactly as
				// the Java method declares it.
				const string __id = "clientRefresh.(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is passed by value, so unlike the string setters there is nothing to
				// release and no try/finally.
				__args [0] = new JniArgumentValue (clientRefresh);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder so the caller can keep chaining.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector delegate for customClientConfig, reused after its first
			/// creation.
			/// </summary>
			static Delegate cb_customClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_;
			/// <summary>
			/// Requested through the Register attribute when a managed subclass overrides
			/// CustomClientConfig.
			/// </summary>
			static Delegate GetCustomClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_Handler ()
			{
				if (cb_customClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_ == null)
					cb_customClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CustomClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_);
				return cb_customClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_;
			}

			/// <summary>
			/// The config object arrives as a handle that Java still owns. GetObject with
			/// DoNotTransfer finds or makes a wrapper without taking over that reference.
			/// </summary>
			static IntPtr n_CustomClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customConfig)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var customConfig = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.CustomClientAuthConfig> (native_customConfig, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CustomClientConfig (customConfig));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='customClientConfig' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.client.CustomClientAuthConfig']]"
			[global::Android.Runtime.Register ("customClientConfig", "(Lcom/telvilin/sdk/client/CustomClientAuthConfig;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetCustomClientConfig_Lcom_telvilin_sdk_client_CustomClientAuthConfig_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder CustomClientConfig (global::Com.Telvilin.Sdk.Client.CustomClientAuthConfig customConfig)
			{
				const string __id = "customClientConfig.(Lcom/telvilin/sdk/client/CustomClientAuthConfig;)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null config becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's own handle is lent for the call and not deleted afterwards, because
				// the wrapper keeps owning it.
				__args [0] = new JniArgumentValue (customConfig == null ? IntPtr.Zero : ((global::Java.Lang.Object) customConfig).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped with TransferLocalRef, so the new wrapper owns the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for injectorAutomatic, keyed by its boolean descriptor letter Z.
			/// </summary>
			static Delegate cb_injectorAutomatic_Z;
			/// <summary>
			/// Built lazily on first request and reused afterwards, like the other handlers.
			/// </summary>
			static Delegate GetInjectorAutomatic_ZHandler ()
			{
				if (cb_injectorAutomatic_Z == null)
					cb_injectorAutomatic_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_InjectorAutomatic_Z);
				return cb_injectorAutomatic_Z;
			}

			/// <summary>
			/// Passes Java's boolean straight to the virtual InjectorAutomatic and returns the
			/// result as a new local reference.
			/// </summary>
			static IntPtr n_InjectorAutomatic_Z (IntPtr jnienv, IntPtr native__this, bool injectorAutomatic)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InjectorAutomatic (injectorAutomatic));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='injectorAutomatic' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("injectorAutomatic", "(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetInjectorAutomatic_ZHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder InjectorAutomatic (bool injectorAutomatic)
			{
				const string __id = "injectorAutomatic.(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is placed by value in the single argument slot, so nothing needs
				// cleanup.
				__args [0] = new JniArgumentValue (injectorAutomatic);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for locationUpdateRequired. It is only requested when a managed
			/// subclass overrides LocationUpdateRequired.
			/// </summary>
			static Delegate cb_locationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_;
			/// <summary>
			/// Returns the cached delegate, creating it through JNINativeWrapper on first use.
			/// </summary>
			static Delegate GetLocationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_Handler ()
			{
				if (cb_locationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_ == null)
					cb_locationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LocationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_);
				return cb_locationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_;
			}

			/// <summary>
			/// Resolves both the Java builder and the Java listener to managed objects with
			/// DoNotTransfer, since Java keeps both references.
			/// </summary>
			static IntPtr n_LocationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java listener is wrapped as IOnLocationUpdateListener, so managed code
				// receives the interface type and not a raw handle.
				var listener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LocationUpdateRequired (listener));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='locationUpdateRequired' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.OnLocationUpdateListener']]"
			[global::Android.Runtime.Register ("locationUpdateRequired", "(Lcom/telvilin/sdk/core/listeners/OnLocationUpdateListener;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetLocationUpdateRequired_Lcom_telvilin_sdk_core_listeners_OnLocationUpdateListener_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder LocationUpdateRequired (global::Com.Telvilin.Sdk.Core.Listeners.IOnLocationUpdateListener listener)
			{
				const string __id = "locationUpdateRequired.(Lcom/telvilin/sdk/core/listeners/OnLocationUpdateListener;)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to reach its handle. An implementation
				// that is not a Java.Lang.Object subclass therefore fails here with
				// InvalidCastException before any Java call. A null listener is sent as Java null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for notificationChannelName, reused once created.
			/// </summary>
			static Delegate cb_notificationChannelName_Ljava_lang_String_;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetNotificationChannelName_Ljava_lang_String_Handler ()
			{
				if (cb_notificationChannelName_Ljava_lang_String_ == null)
					cb_notificationChannelName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_NotificationChannelName_Ljava_lang_String_);
				return cb_notificationChannelName_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the incoming Java string into a managed string before calling the virtual
			/// NotificationChannelName.
			/// </summary>
			static IntPtr n_NotificationChannelName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var name = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NotificationChannelName (name));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='notificationChannelName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("notificationChannelName", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetNotificationChannelName_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder NotificationChannelName (string name)
			{
				// Creates a Java string local reference that is released in the finally block
				// below.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The descriptor means one String in and the builder out.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("notificationChannelName.(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the channel-name string even when the Java call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			static Delegate cb_notificationIcon_I;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetNotificationIcon_IHandler ()
			{
				if (cb_notificationIcon_I == null)
					cb_notificationIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_NotificationIcon_I);
				return cb_notificationIcon_I;
			}

			/// <summary>
			/// The int arrives by value and is forwarded unchanged to the virtual NotificationIcon.
			/// </summary>
			static IntPtr n_NotificationIcon_I (IntPtr jnienv, IntPtr native__this, int notificationIcon)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NotificationIcon (notificationIcon));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='notificationIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("notificationIcon", "(I)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetNotificationIcon_IHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder NotificationIcon (int notificationIcon)
			{
				const string __id = "notificationIcon.(I)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed through as given. Nothing on the managed side checks what it
				// refers to.
				__args [0] = new JniArgumentValue (notificationIcon);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for poolUuid, reused once created.
			/// </summary>
			static Delegate cb_poolUuid_Ljava_lang_String_;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetPoolUuid_Ljava_lang_String_Handler ()
			{
				if (cb_poolUuid_Ljava_lang_String_ == null)
					cb_poolUuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PoolUuid_Ljava_lang_String_);
				return cb_poolUuid_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string argument into a managed string, then calls the virtual
			/// PoolUuid.
			/// </summary>
			static IntPtr n_PoolUuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_poolUuid)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var poolUuid = global::Android.Runtime.JNIEnv.GetString (native_poolUuid, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PoolUuid (poolUuid));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='poolUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("poolUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetPoolUuid_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder PoolUuid (string poolUuid)
			{
				// The string is passed as is. No format check happens on the managed side before
				// it reaches Java.
				IntPtr native_poolUuid = global::Android.Runtime.JNIEnv.NewString (poolUuid);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_poolUuid);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("poolUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the local reference for the pool string in every case.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_poolUuid);
				}
			}

			/// <summary>
			/// Holds the connector for pushRegistrationRequired, used when a managed subclass
			/// overrides PushRegistrationRequired.
			/// </summary>
			static Delegate cb_pushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetPushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_Handler ()
			{
				if (cb_pushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_ == null)
					cb_pushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_);
				return cb_pushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_;
			}

			/// <summary>
			/// Resolves the Java builder and the Java listener without taking either reference,
			/// then calls the virtual method.
			/// </summary>
			static IntPtr n_PushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The listener is wrapped as IOnRegisterForPushListener for the managed override.
				var listener = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PushRegistrationRequired (listener));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='pushRegistrationRequired' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.listeners.OnRegisterForPushListener']]"
			[global::Android.Runtime.Register ("pushRegistrationRequired", "(Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetPushRegistrationRequired_Lcom_telvilin_sdk_core_listeners_OnRegisterForPushListener_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder PushRegistrationRequired (global::Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListener listener)
			{
				const string __id = "pushRegistrationRequired.(Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same cast rule as LocationUpdateRequired applies: the listener must derive
				// from Java.Lang.Object, and null is sent as Java null.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for the boolean telvilinDebugMode setter.
			/// </summary>
			static Delegate cb_telvilinDebugMode_Z;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetTelvilinDebugMode_ZHandler ()
			{
				if (cb_telvilinDebugMode_Z == null)
					cb_telvilinDebugMode_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_TelvilinDebugMode_Z);
				return cb_telvilinDebugMode_Z;
			}

			/// <summary>
			/// Forwards Java's boolean unchanged to the virtual TelvilinDebugMode.
			/// </summary>
			static IntPtr n_TelvilinDebugMode_Z (IntPtr jnienv, IntPtr native__this, bool telvilinDebugMode)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TelvilinDebugMode (telvilinDebugMode));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='telvilinDebugMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("telvilinDebugMode", "(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetTelvilinDebugMode_ZHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder TelvilinDebugMode (bool telvilinDebugMode)
			{
				const string __id = "telvilinDebugMode.(Z)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is passed by value, so the method needs no cleanup.
				__args [0] = new JniArgumentValue (telvilinDebugMode);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for trackerAutoFlushTimeout, keyed by its int descriptor letter.
			/// </summary>
			static Delegate cb_trackerAutoFlushTimeout_I;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetTrackerAutoFlushTimeout_IHandler ()
			{
				if (cb_trackerAutoFlushTimeout_I == null)
					cb_trackerAutoFlushTimeout_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TrackerAutoFlushTimeout_I);
				return cb_trackerAutoFlushTimeout_I;
			}

			/// <summary>
			/// Forwards the int unchanged to the virtual TrackerAutoFlushTimeout.
			/// </summary>
			static IntPtr n_TrackerAutoFlushTimeout_I (IntPtr jnienv, IntPtr native__this, int autoFlushTimeout)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TrackerAutoFlushTimeout (autoFlushTimeout));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='trackerAutoFlushTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("trackerAutoFlushTimeout", "(I)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetTrackerAutoFlushTimeout_IHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder TrackerAutoFlushTimeout (int autoFlushTimeout)
			{
				const string __id = "trackerAutoFlushTimeout.(I)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value and is not range-checked here.
				__args [0] = new JniArgumentValue (autoFlushTimeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for trackerMaxBatchSize.
			/// </summary>
			static Delegate cb_trackerMaxBatchSize_I;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetTrackerMaxBatchSize_IHandler ()
			{
				if (cb_trackerMaxBatchSize_I == null)
					cb_trackerMaxBatchSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TrackerMaxBatchSize_I);
				return cb_trackerMaxBatchSize_I;
			}

			/// <summary>
			/// Forwards the int unchanged to the virtual TrackerMaxBatchSize.
			/// </summary>
			static IntPtr n_TrackerMaxBatchSize_I (IntPtr jnienv, IntPtr native__this, int maxBatchSize)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TrackerMaxBatchSize (maxBatchSize));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='trackerMaxBatchSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("trackerMaxBatchSize", "(I)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetTrackerMaxBatchSize_IHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder TrackerMaxBatchSize (int maxBatchSize)
			{
				const string __id = "trackerMaxBatchSize.(I)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For TrackerMaxBatchSize(50), the single slot holds the int 50. The lookup key
				// "trackerMaxBatchSize.(I)…" is resolved once and cached, and Java receives 50 as
				// its int parameter. Nothing compares it with the minimum set by
				// TrackerMinBatchSize.
				__args [0] = new JniArgumentValue (maxBatchSize);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for trackerMinBatchSize.
			/// </summary>
			static Delegate cb_trackerMinBatchSize_I;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetTrackerMinBatchSize_IHandler ()
			{
				if (cb_trackerMinBatchSize_I == null)
					cb_trackerMinBatchSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_TrackerMinBatchSize_I);
				return cb_trackerMinBatchSize_I;
			}

			/// <summary>
			/// Forwards the int unchanged to the virtual TrackerMinBatchSize.
			/// </summary>
			static IntPtr n_TrackerMinBatchSize_I (IntPtr jnienv, IntPtr native__this, int minBatchSize)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TrackerMinBatchSize (minBatchSize));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='trackerMinBatchSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("trackerMinBatchSize", "(I)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetTrackerMinBatchSize_IHandler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder TrackerMinBatchSize (int minBatchSize)
			{
				const string __id = "trackerMinBatchSize.(I)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed by value. Setting a minimum above the maximum is not rejected
				// by this wrapper.
				__args [0] = new JniArgumentValue (minBatchSize);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Holds the connector for trackerTrackMode, whose parameter is the nested Java type
			/// BaseViewAspect$TrackMode.
			/// </summary>
			static Delegate cb_trackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_;
			/// <summary>
			/// Returns the cached delegate, creating it on first request.
			/// </summary>
			static Delegate GetTrackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_Handler ()
			{
				if (cb_trackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_ == null)
					cb_trackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_TrackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_);
				return cb_trackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_;
			}

			/// <summary>
			/// Resolves the builder and the TrackMode argument to managed wrappers without taking
			/// their references.
			/// </summary>
			static IntPtr n_TrackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackMode)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// In the JNI name, the nested TrackMode type is written with '$'. It is bound here
				// as Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode.
				var trackMode = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (native_trackMode, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TrackerTrackMode (trackMode));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='trackerTrackMode' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.BaseViewAspect.TrackMode']]"
			[global::Android.Runtime.Register ("trackerTrackMode", "(Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "GetTrackerTrackMode_Lcom_telvilin_sdk_event_BaseViewAspect_TrackMode_Handler")]
			public virtual unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder TrackerTrackMode (global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode trackMode)
			{
				const string __id = "trackerTrackMode.(Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;)Lcom/telvilin/sdk/core/Telvilin$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null TrackMode is sent as Java null. Otherwise its wrapper's handle is lent
				// for the duration of the call.
				__args [0] = new JniArgumentValue (trackMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) trackMode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core']/class[@name='Telvilin.Builder']/method[@name='with' and count(parameter)=4 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("with", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", "")]
			public static unsafe global::Com.Telvilin.Sdk.Core.Telvilin.Builder With (global::Android.App.Application app, string businessProfileApiKey, string clientApiKey, string appId)
			{
				// With is static and its Register attribute has an empty connector, so there is no
				// handler and no override path. The three Java strings are created before the try
				// and deleted together in the finally block.
				IntPtr native_businessProfileApiKey = global::Android.Runtime.JNIEnv.NewString (businessProfileApiKey);
				IntPtr native_clientApiKey = global::Android.Runtime.JNIEnv.NewString (clientApiKey);
				IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
				try {
					// The four slots follow the descriptor order: Application, then the business
					// key, client key and app id. All three keys are Strings, so swapping two of
					// them would not be detected by any type check.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					// A null Application is sent as Java null.
					__args [0] = new JniArgumentValue (app == null ? IntPtr.Zero : ((global::Java.Lang.Object) app).Handle);
					__args [1] = new JniArgumentValue (native_businessProfileApiKey);
					__args [2] = new JniArgumentValue (native_clientApiKey);
					__args [3] = new JniArgumentValue (native_appId);
					// Static invocation, with no this and no virtual dispatch.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("with.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/Telvilin$Builder;", __args);
					// This wrapped builder is the start of a chain, for example With(app,
					// …).TrackerMaxBatchSize(50).Build().
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Telvilin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// All three local references are released whether or not Java threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_businessProfileApiKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientApiKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				}
			}

		}
	}
}
