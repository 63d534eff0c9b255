/*
 * MessageType wraps a Java enum with the same shape as ContentType. It has three constants exposed
 * as static properties (DynamicContent, StaticContent and Unknown), an ApiName per constant, and
 * static Contains, GetByApiName, ValueOf and Values calls. The class is sealed and its constructor
 * is internal, so code outside this assembly gets instances only from these Java-backed members.
 * Each string-taking static call creates a Java string local reference, calls through _members,
 * and deletes that reference in a finally block whether or not Java throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/MessageType", DoNotGenerateAcw=true)]
	public sealed partial class MessageType : global::Java.Lang.Enum {
		/// <summary>
		/// Links the Java enum class to this type; every static call and field read below, and the
		/// ApiName call, resolves its target through this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/MessageType", typeof (MessageType));
		internal static IntPtr class_ref {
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
		/// Used only when a Java reference to an existing constant is wrapped, as the GetObject
		/// calls below do.
		/// </summary>
		internal MessageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/method[@name='getApiName' and count(parameter)=0]"
			[Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";
				try {
					// This call always dispatches virtually on the Java object, so the constant's
					// own Java getApiName answers; the string's local reference is freed after
					// conversion.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			// The Java copy of apiName belongs to this method until the finally block deletes it.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			const string __id = "contains.(Ljava/lang/String;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/method[@name='getByApiName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByApiName", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/MessageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType GetByApiName (string apiName)
		{
			// The argument is converted to a Java string before the call and released afterwards,
			// even if the lookup throws.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			const string __id = "getByApiName.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/MessageType;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/MessageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType ValueOf (string name)
		{
			// Java's valueOf expects the declared constant name, such as "STATIC_CONTENT", not an
			// API name; a name with no match makes Java throw, and that exception reaches the
			// managed caller.
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/MessageType;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/injector/net/model/MessageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/injector/net/model/MessageType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a new managed array of MessageType wrappers from the Java array
				// and frees the array's local reference.
				return (global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/field[@name='DYNAMIC_CONTENT']"
		[Register ("DYNAMIC_CONTENT")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType DynamicContent {
			// Each access reads the Java static field again; GetObject then maps the result to a
			// managed MessageType and consumes the local reference.
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (_members.StaticFields.GetObjectValue ("DYNAMIC_CONTENT.Lcom/telvilin/sdk/injector/net/model/MessageType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/field[@name='STATIC_CONTENT']"
		[Register ("STATIC_CONTENT")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType StaticContent {
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (_members.StaticFields.GetObjectValue ("STATIC_CONTENT.Lcom/telvilin/sdk/injector/net/model/MessageType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='MessageType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType Unknown {
			// Same field-read pattern as the constants above, with no caching between accesses.
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.MessageType> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/telvilin/sdk/injector/net/model/MessageType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}
}
