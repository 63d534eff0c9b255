/*
 * Presents a Java enum with three constants, LEFT, RIGHT and UNKNOWN, to .NET by forwarding each
 * member across JNI. The static properties read the Java constants from static fields,
 * GetAlignment, ValueOf and Values call Java static methods, and ApiName calls an instance method
 * on a constant already obtained. Every lookup goes through the shared _members table, which ties
 * this managed type to its Java class path.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='Alignment']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/Alignment", DoNotGenerateAcw=true)]
	public sealed class Alignment : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("LEFT")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment Left {
			get {
				// Looks the field up by its name plus its JNI type signature and reads it again on
				// each access; TransferLocalRef hands the returned local reference to the wrapper,
				// which then releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment> (_members.StaticFields.GetObjectValue ("LEFT.Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("RIGHT")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment Right {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment> (_members.StaticFields.GetObjectValue ("RIGHT.Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment Unknown {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and member IDs for this type; the new modifier hides the base
		/// class table so lookups resolve against the Alignment class instead of Java.Lang.Enum.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/Alignment", typeof (Alignment));
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the wrapper whether it now owns that
		/// reference and must release it.
		/// </summary>
		internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			[global::Android.Runtime.Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";

				// Dispatches virtually on the Java object, so a constant that overrides getApiName
				// on the Java side answers with its own value.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("getAlignment", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment GetAlignment (string apiName)
		{
			// Creates a Java string as a local reference; the finally block deletes it even when
			// the call throws, since local references would otherwise accumulate in the limited
			// local reference table.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getAlignment.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		/// <summary>
		/// Calls the Java enum valueOf, which matches the exact constant name, so "LEFT" succeeds
		/// while "left" or an undeclared name makes the Java side throw, reaching the caller as an
		/// exception.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment[] Values ()
		{
			// Java's values returns a new array in declaration order on each call, so changing the
			// managed array returned here cannot affect later calls.
			return (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/telvilin/sdk/injector/net/model/inject/page/Alignment;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Alignment));
		}
	}
}
