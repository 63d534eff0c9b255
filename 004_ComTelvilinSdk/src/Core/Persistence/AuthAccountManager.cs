/*
 * Bridges a Java account-manager class and its Java interface to .NET over JNI, so managed code
 * can call Java implementations and also supply its own. AuthAccountManager is the abstract base a
 * managed subclass extends, AuthAccountManagerInvoker fills in its abstract members for Java
 * instances with no managed subclass, and IAuthAccountManagerInvoker wraps any Java object
 * implementing the interface. Managed-to-Java calls go through each type's _members or through raw
 * JNIEnv calls. Java-to-managed calls arrive at static n_ methods, whose delegates the Get…Handler
 * methods named in the Register attributes build once and cache; the interface invoker also keeps
 * per-instance method IDs and a global class reference that Dispose releases.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Persistence {
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/persistence/AuthAccountManager", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
	public abstract partial class AuthAccountManager : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager {
		/// <summary>
		/// Each cb_ field stays null until its Get…Handler method is first asked for the callback,
		/// then holds that one wrapped delegate for the life of the type so every later request
		/// returns the same instance.
		/// </summary>
		static Delegate? cb_isSignedIn;
		static Delegate? cb_isTokenExpiring;
		static Delegate? cb_clearToken;
		static Delegate? cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_getApiKey;
		static Delegate? cb_getToken;
		static Delegate? cb_setToken_Lcom_telvilin_sdk_core_model_Token_;

#pragma warning disable 0649
		/// <summary>
		/// Abstract, so a managed subclass must supply the key; when Java calls getApiKey on such a
		/// subclass, n_GetApiKey reads this property and hands Java a new string, while Java
		/// instances without a managed subclass get the body from AuthAccountManagerInvoker.
		/// </summary>
		public abstract string ApiKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='getApiKey' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get;
		}

		/// <summary>
		/// Both accessors are registered, so Java's getToken and setToken reach a managed subclass
		/// through n_GetToken and n_SetToken…; a null Token crosses in either direction as a Java
		/// null reference.
		/// </summary>
		public abstract global::Com.Telvilin.Sdk.Core.Model.Token? Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='getToken' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetGetTokenHandler")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
			[global::Android.Runtime.Register ("setToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler")] set;
		}
#pragma warning restore 0649

		/// <summary>
		/// Ties the Java class name to this managed type; class_ref, ThresholdType and every
		/// InstanceMethods call in this class resolve through it, while the invoker subclass
		/// carries its own separate _members.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/persistence/AuthAccountManager", typeof (AuthAccountManager));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		internal static IntPtr class_ref {
			get {
				// Resolves the JNI handle of the Java class through _members rather than storing
				// its own reference, so nothing here needs releasing.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same class handle as class_ref; together with ThresholdType it tells the
		/// runtime base which Java class and managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Creates a new instance of the <c>com.telvilin.sdk.core.persistence.AuthAccountManager</c> type.</summary>
		protected AuthAccountManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/constructor[@name='AuthAccountManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AuthAccountManager ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached to this peer, so the body never
			// creates and binds a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split in two: Start allocates a Java object for the runtime type
				// from GetType, so a subclass gets its own Java class, SetHandle takes ownership
				// of the returned local reference, and Finish runs the Java no-argument
				// constructor on this now-bound peer, which is why SetHandle must come between
				// them.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named by the Register attribute on IsSignedIn, so the runtime calls this when binding
		/// the Java method to managed code; it wraps n_IsSignedIn with
		/// JNINativeWrapper.CreateDelegate on the first call only.
		/// </summary>
		static Delegate GetIsSignedInHandler ()
		{
			if (cb_isSignedIn == null)
				cb_isSignedIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSignedIn);
			return cb_isSignedIn;
		}

		/// <summary>
		/// Entry point for a Java call to isSignedIn: it finds the managed peer for native__this
		/// without taking ownership of that reference, then returns the property, which a managed
		/// subclass may have overridden.
		/// </summary>
		static bool n_IsSignedIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSignedIn;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		public virtual unsafe bool IsSignedIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='isSignedIn' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isSignedIn", "()Z", "GetIsSignedInHandler")]
			get {
				// The id string is the Java method name joined to its JNI signature with a dot;
				// _members uses it to find the Java method, so it must match the Register
				// attribute exactly.
				const string __id = "isSignedIn.()Z";
				try {
					// Virtual dispatch means a Java override of isSignedIn runs; a managed
					// subclass that overrides IsSignedIn is reached the other way, from Java
					// through n_IsSignedIn.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as GetIsSignedInHandler, creating the n_IsTokenExpiring callback once and
		/// returning the cached delegate after that.
		/// </summary>
		static Delegate GetIsTokenExpiringHandler ()
		{
			if (cb_isTokenExpiring == null)
				cb_isTokenExpiring = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTokenExpiring);
			return cb_isTokenExpiring;
		}

		static bool n_IsTokenExpiring (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java caller, leaving ownership of native__this
			// with Java, and returns its IsTokenExpiring value.
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTokenExpiring;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		public virtual unsafe bool IsTokenExpiring {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='isTokenExpiring' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isTokenExpiring", "()Z", "GetIsTokenExpiringHandler")]
			get {
				// Calls Java isTokenExpiring virtually with no arguments and returns its boolean
				// result unchanged.
				const string __id = "isTokenExpiring.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds the void, two-pointer callback for clearToken once and reuses it on every later
		/// request.
		/// </summary>
		static Delegate GetClearTokenHandler ()
		{
			if (cb_clearToken == null)
				cb_clearToken = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearToken);
			return cb_clearToken;
		}

		static void n_ClearToken (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards a Java clearToken call to the managed peer's ClearToken, which may be a
			// managed override.
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearToken ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='clearToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearToken", "()V", "GetClearTokenHandler")]
		public virtual unsafe void ClearToken ()
		{
			const string __id = "clearToken.()V";
			try {
				// No arguments are marshalled, so the argument pointer is null and there are no
				// local references to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetAuthToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives two Java string references owned by the Java caller; both are read with
		/// DoNotTransfer so the caller's references stay valid after the copy into managed strings.
		/// </summary>
		static void n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jwtAuthToken, IntPtr native_signKey)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? jwtAuthToken = JNIEnv.GetString (native_jwtAuthToken, JniHandleOwnership.DoNotTransfer);
			string? signKey = JNIEnv.GetString (native_signKey, JniHandleOwnership.DoNotTransfer);
			__this.SetAuthToken (jwtAuthToken!, signKey!);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='setAuthToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAuthToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetAuthToken_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAuthToken (string jwtAuthToken, string signKey)
		{
			const string __id = "setAuthToken.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each string becomes a new JNI local reference here, before the try, and is released
			// in the finally below even if the Java call throws.
			IntPtr native_jwtAuthToken = JNIEnv.NewString (jwtAuthToken);
			IntPtr native_signKey = JNIEnv.NewString (signKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order must match the Java signature, token first and key second; swapping
				// the slots would swap the values Java receives, since both have the same type.
				__args [0] = new JniArgumentValue (native_jwtAuthToken);
				__args [1] = new JniArgumentValue (native_signKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jwtAuthToken);
				JNIEnv.DeleteLocalRef (native_signKey);
			}
		}

		/// <summary>
		/// Creates the callback that lets Java read ApiKey from a managed subclass, once, and
		/// returns the cached delegate.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString returns a new local reference to a Java copy of the managed string; as the
			// return value of a native call, JNI releases it when control goes back to Java.
			return JNIEnv.NewString (__this.ApiKey);
		}

		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Token to a new local reference for Java, which is zero when
			// Token is null.
			return JNIEnv.ToLocalJniHandle (__this.Token);
		}

		static Delegate GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_setToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SetToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.AuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null Token, so Java can clear the managed token through
			// setToken(null).
			global::Com.Telvilin.Sdk.Core.Model.Token? p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Token = p0;
		}

	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/AuthAccountManager", DoNotGenerateAcw=true)]
	internal partial class AuthAccountManagerInvoker : AuthAccountManager {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='getApiKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
		public override unsafe string ApiKey {
			// Reached when Java hands back an AuthAccountManager whose class has no managed
			// subclass, so the abstract getter calls the Java implementation directly.
			get {
				const string __id = "getApiKey.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString take over the returned local reference and
					// release it after copying the characters into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/class[@name='AuthAccountManager']/method[@name='getToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetGetTokenHandler")]
		public override unsafe global::Com.Telvilin.Sdk.Core.Model.Token? Token {
			get {
				const string __id = "getToken.()Lcom/telvilin/sdk/core/model/Token;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetObject takes ownership of the returned local reference and yields a
					// managed Token wrapper, or null when Java returned null.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "setToken.(Lcom/telvilin/sdk/core/model/Token;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null;
					// otherwise the Token's existing Java reference is passed without creating a
					// new one.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same Java class as the base, but registered against the invoker type, so ThresholdType
		/// reports AuthAccountManagerInvoker for these wrapped instances.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/persistence/AuthAccountManager", typeof (AuthAccountManagerInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
		public AuthAccountManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/IAuthAccountManager", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2055:Either the type on which the MakeGenericType is called can't be statically determined, or the type parameters to be used for generic can't be statically determined.", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method does not have matching annotations.", Justification = "It is necessary in Java Interop conversion.")]
	internal partial class IAuthAccountManagerInvoker : global::Java.Lang.Object, IAuthAccountManager {

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, created in the
		/// constructor and deleted in Dispose; every GetMethodID lookup below uses it.
		/// </summary>
		IntPtr class_ref;

		static Delegate? cb_getApiKey;
#pragma warning disable 0169
		/// <summary>
		/// Callback factory for a managed class that implements the interface, letting Java read
		/// its ApiKey through n_GetApiKey.
		/// </summary>
		static Delegate GetGetApiKeyHandler ()
		{
			if (cb_getApiKey == null)
				cb_getApiKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApiKey);
			return cb_getApiKey;
		}

		/// <summary>
		/// Resolves the Java caller to its managed interface implementation and returns a fresh
		/// Java string of its ApiKey, released by JNI when the call returns.
		/// </summary>
		static IntPtr n_GetApiKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ApiKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs start at zero and are filled in lazily on the first call to each member, then
		/// reused for the life of this wrapper.
		/// </summary>
		IntPtr id_getApiKey;
		static Delegate? cb_isSignedIn;
#pragma warning disable 0169
		static Delegate GetIsSignedInHandler ()
		{
			if (cb_isSignedIn == null)
				cb_isSignedIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSignedIn);
			return cb_isSignedIn;
		}

		/// <summary>
		/// Forwards Java isSignedIn to the managed implementation without taking ownership of the
		/// caller's reference.
		/// </summary>
		static bool n_IsSignedIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSignedIn;
		}
#pragma warning restore 0169

		IntPtr id_isSignedIn;
		static Delegate? cb_isTokenExpiring;
#pragma warning disable 0169
		static Delegate GetIsTokenExpiringHandler ()
		{
			if (cb_isTokenExpiring == null)
				cb_isTokenExpiring = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTokenExpiring);
			return cb_isTokenExpiring;
		}

		/// <summary>
		/// Forwards Java isTokenExpiring to the managed implementation and returns its result.
		/// </summary>
		static bool n_IsTokenExpiring (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsTokenExpiring;
		}
#pragma warning restore 0169

		IntPtr id_isTokenExpiring;
		static Delegate? cb_getToken;
		static Delegate? cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
#pragma warning disable 0169
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetToken);
			return cb_getToken;
		}

		/// <summary>
		/// Returns a new local reference to the implementation's Token for Java, or zero for a null
		/// token.
		/// </summary>
		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Token);
		}

		static Delegate GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler ()
		{
			if (cb_setToken_Lcom_telvilin_sdk_core_model_Token_ == null)
				cb_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetToken_Lcom_telvilin_sdk_core_model_Token_);
			return cb_setToken_Lcom_telvilin_sdk_core_model_Token_;
		}

		static void n_SetToken_Lcom_telvilin_sdk_core_model_Token_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java token arrives as a zero handle and is assigned to the managed
			// implementation as null.
			global::Com.Telvilin.Sdk.Core.Model.Token? p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Token = p0;
		}
#pragma warning restore 0169

		IntPtr id_getToken;
		IntPtr id_setToken_Lcom_telvilin_sdk_core_model_Token_;
		static Delegate? cb_clearToken;
#pragma warning disable 0169
		static Delegate GetClearTokenHandler ()
		{
			if (cb_clearToken == null)
				cb_clearToken = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearToken);
			return cb_clearToken;
		}

		/// <summary>
		/// Forwards a Java clearToken call to the managed implementation.
		/// </summary>
		static void n_ClearToken (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearToken ();
		}
#pragma warning restore 0169

		IntPtr id_clearToken;
		static Delegate? cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAuthToken_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java strings into managed strings, leaving the Java caller's references
		/// untouched, and passes them in the same order to SetAuthToken.
		/// </summary>
		static void n_SetAuthToken_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAuthToken (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setAuthToken_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming its actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.persistence.IAuthAccountManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, since the field is zeroed afterwards
		/// and a repeated Dispose skips the delete, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as the interface, or null for a
		/// null handle.
		/// </summary>
		public static new IAuthAccountManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManager> (handle, transfer);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/persistence/IAuthAccountManager", typeof (IAuthAccountManagerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IAuthAccountManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that would not outlive the current JNI
			// frame, so it is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		public string ApiKey {
			get {
				if (id_getApiKey == IntPtr.Zero)
					id_getApiKey = JNIEnv.GetMethodID (class_ref, "getApiKey", "()Ljava/lang/String;");
				// GetString takes over the returned local reference; the method ID comes from the
				// object's own class, so the concrete Java implementation of getApiKey runs.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getApiKey), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public bool IsSignedIn {
			get {
				if (id_isSignedIn == IntPtr.Zero)
					id_isSignedIn = JNIEnv.GetMethodID (class_ref, "isSignedIn", "()Z");
				// Looks up the isSignedIn ID on first use, then calls it and returns the Java
				// boolean as is.
				return JNIEnv.CallBooleanMethod (Handle, id_isSignedIn);
			}
		}

		public bool IsTokenExpiring {
			get {
				if (id_isTokenExpiring == IntPtr.Zero)
					id_isTokenExpiring = JNIEnv.GetMethodID (class_ref, "isTokenExpiring", "()Z");
				// Same lazy ID lookup as IsSignedIn, for isTokenExpiring.
				return JNIEnv.CallBooleanMethod (Handle, id_isTokenExpiring);
			}
		}

		public unsafe global::Com.Telvilin.Sdk.Core.Model.Token? Token {
			get {
				if (id_getToken == IntPtr.Zero)
					id_getToken = JNIEnv.GetMethodID (class_ref, "getToken", "()Lcom/telvilin/sdk/core/model/Token;");
				// The returned local reference is handed to GetObject, which owns it from then on;
				// a null Java result yields a null Token.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Model.Token> (JNIEnv.CallObjectMethod (Handle, id_getToken), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setToken_Lcom_telvilin_sdk_core_model_Token_ == IntPtr.Zero)
					id_setToken_Lcom_telvilin_sdk_core_model_Token_ = JNIEnv.GetMethodID (class_ref, "setToken", "(Lcom/telvilin/sdk/core/model/Token;)V");

				JValue* __args = stackalloc JValue [1];
				// The single JValue wraps the Token's Java reference for the setToken call, a null
				// Token becoming a Java null.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setToken_Lcom_telvilin_sdk_core_model_Token_, __args);
			}
		}

		public void ClearToken ()
		{
			if (id_clearToken == IntPtr.Zero)
				id_clearToken = JNIEnv.GetMethodID (class_ref, "clearToken", "()V");
			// Looks up clearToken once, then calls it with no arguments.
			JNIEnv.CallVoidMethod (Handle, id_clearToken);
		}

		public unsafe void SetAuthToken (string p0, string p1)
		{
			if (id_setAuthToken_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthToken_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthToken", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both strings become local references that are deleted after the call, in the same
			// order as the Java parameters.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_setAuthToken_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

}
#pragma warning restore 1591
