/*
 * ContentType wraps a Java enum. It exposes the enum's named constants as static properties, each
 * constant's API name, and static calls that test for or fetch a constant by API name or by
 * declared name. The class is sealed and its only constructor is internal, so code outside this
 * assembly gets instances only from these Java-backed members. Each string-taking static call
 * turns its argument into a Java string local reference and invokes the Java static method through
 * _members. It then deletes that reference in a finally block, so the reference is released even
 * when Java throws. The constant properties read their Java static field again on every access and
 * do not cache the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/ContentType", DoNotGenerateAcw=true)]
	public sealed partial class ContentType : global::Java.Lang.Enum {
		/// <summary>
		/// Links the Java enum class to this type; the static calls, the static field reads and the
		/// ApiName call all look up their targets through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/ContentType", typeof (ContentType));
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
		/// Used when a Java reference to a constant is wrapped, for example by the GetObject calls
		/// below; transfer decides who owns that reference afterwards.
		/// </summary>
		internal ContentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/method[@name='getApiName' and count(parameter)=0]"
			[Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";
				try {
					// This call always dispatches virtually on the Java object, so whichever
					// getApiName the constant's Java class supplies is the one that answers. The
					// returned string reference is freed after conversion.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			// The Java copy of apiName is a local reference owned by this method; the finally
			// block below is what releases it.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			const string __id = "contains.(Ljava/lang/String;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// The Java boolean comes back directly, so only the argument string needs
				// releasing.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/method[@name='getByApiName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByApiName", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ContentType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType GetByApiName (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			const string __id = "getByApiName.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ContentType;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject wraps the returned constant and consumes its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ContentType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType ValueOf (string name)
		{
			// Java's enum valueOf matches the declared constant name exactly. "SIMPLE_PUSH" finds
			// SimplePush, while "simple_push" does not. A name with no match makes Java throw, and
			// that reaches managed code as an exception after the finally block has freed the
			// string.
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ContentType;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/injector/net/model/ContentType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/injector/net/model/ContentType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the Java array into a new managed array of ContentType wrappers
				// and releases the array's local reference.
				return (global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/field[@name='SILENT_COMMAND']"
		[Register ("SILENT_COMMAND")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType SilentCommand {
			// The field key is the Java field name joined to its type descriptor. Each read does a
			// new JNI static-field lookup, so a caller reading inside a loop can keep the result
			// in a local variable.
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.StaticFields.GetObjectValue ("SILENT_COMMAND.Lcom/telvilin/sdk/injector/net/model/ContentType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/field[@name='SILENT_SDK_COMMAND']"
		[Register ("SILENT_SDK_COMMAND")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType SilentSdkCommand {
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.StaticFields.GetObjectValue ("SILENT_SDK_COMMAND.Lcom/telvilin/sdk/injector/net/model/ContentType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/field[@name='SIMPLE_PUSH']"
		[Register ("SIMPLE_PUSH")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType SimplePush {
			// Same pattern as the other constants: a fresh static-field read, wrapped by
			// GetObject, with the local reference consumed.
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.StaticFields.GetObjectValue ("SIMPLE_PUSH.Lcom/telvilin/sdk/injector/net/model/ContentType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/field[@name='TEMPLATE_BANNER']"
		[Register ("TEMPLATE_BANNER")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType TemplateBanner {
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.StaticFields.GetObjectValue ("TEMPLATE_BANNER.Lcom/telvilin/sdk/injector/net/model/ContentType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ContentType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType Unknown {
			// Reads the UNKNOWN constant in the same way as the other constants: a fresh
			// static-field read each time, with no cached value.
			get { return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ContentType> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/telvilin/sdk/injector/net/model/ContentType;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}
}
