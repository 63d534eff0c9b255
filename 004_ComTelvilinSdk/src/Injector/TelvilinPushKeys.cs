/*
 * Exposes a Java enum of push-payload keys to managed code. Each constant is read through a static
 * property, each constant's API key through ApiKey, and the static helpers IsTelvilinKey, ValueOf
 * and Values forward to the Java methods of the same names. Every member goes through the shared
 * _members table, which finds fields and methods by name and JNI signature. No constant is kept in
 * a managed field, so each property read or call makes a fresh JNI call. Each returned object
 * reference is handed to a wrapper with TransferLocalRef, which makes the wrapper responsible for
 * releasing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector {
	/// <summary>
	/// <para>Enum listing all specific keys used by Telvilin in data section of push notification payload.</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/injector/TelvilinPushKeys
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/TelvilinPushKeys", DoNotGenerateAcw=true)]
	public sealed partial class TelvilinPushKeys : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/field[@name='CONTENT']"
		[Register ("CONTENT")]
		public static global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys Content {
			// Reads the Java static field on every access. The signature string must match the
			// field's name and enum type exactly, or the lookup fails at run time.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (_members.StaticFields.GetObjectValue ("CONTENT.Lcom/telvilin/sdk/injector/TelvilinPushKeys;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/field[@name='CONTENT_TYPE']"
		[Register ("CONTENT_TYPE")]
		public static global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys ContentType {
			// Same pattern as Content; only the field name in the lookup string differs.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (_members.StaticFields.GetObjectValue ("CONTENT_TYPE.Lcom/telvilin/sdk/injector/TelvilinPushKeys;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/field[@name='ISSUER']"
		[Register ("ISSUER")]
		public static global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys Issuer {
			// Same static-field read, for ISSUER.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (_members.StaticFields.GetObjectValue ("ISSUER.Lcom/telvilin/sdk/injector/TelvilinPushKeys;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/field[@name='MESSAGE_TYPE']"
		[Register ("MESSAGE_TYPE")]
		public static global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys MessageType {
			// Same static-field read, for MESSAGE_TYPE.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (_members.StaticFields.GetObjectValue ("MESSAGE_TYPE.Lcom/telvilin/sdk/injector/TelvilinPushKeys;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/field[@name='TELVILIN_ISSUER']"
		[Register ("TELVILIN_ISSUER")]
		public static global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys TelvilinIssuer {
			// Same static-field read, for TELVILIN_ISSUER.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (_members.StaticFields.GetObjectValue ("TELVILIN_ISSUER.Lcom/telvilin/sdk/injector/TelvilinPushKeys;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the base class_ref and returns the JNI reference of the enum class held by
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Internal, so code outside this assembly gets constants only from the static properties,
		/// ValueOf or Values, and never constructs one.
		/// </summary>
		internal TelvilinPushKeys (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/TelvilinPushKeys", typeof (TelvilinPushKeys));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/method[@name='getApiKey' and count(parameter)=0]"
		public unsafe string ApiKey {
			// Invoked as an abstract method, so the Java body that runs is looked up on the
			// runtime class of this constant. The returned Java string is converted to a managed
			// string, and its local reference is released through TransferLocalRef.
			[Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getApiKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/method[@name='isTelvilinKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isTelvilinKey", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsTelvilinKey (string key)
		{
			// The key becomes a Java local reference, and the finally block deletes it after the
			// static call, including when the call throws.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				// The test itself runs in Java; this wrapper only passes the string across and
				// returns the boolean unchanged.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("isTelvilinKey.(Ljava/lang/String;)Z", __args);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/TelvilinPushKeys;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys ValueOf (string name)
		{
			// As with any Java enum's valueOf, a name that matches no constant makes the Java side
			// throw, and that exception surfaces to the managed caller.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/TelvilinPushKeys;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector']/class[@name='TelvilinPushKeys']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/injector/TelvilinPushKeys;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys[] Values ()
		{
			// Java's values() returns the constants in declaration order; GetArray turns that Java
			// array into a managed array of wrappers and takes over its local reference.
			return (global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/telvilin/sdk/injector/TelvilinPushKeys;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.TelvilinPushKeys));
		}

	}
}
