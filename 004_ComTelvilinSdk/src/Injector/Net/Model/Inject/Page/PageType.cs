/*
 * Exposes a Java enum of page kinds to managed code, with its constants, its API name and its
 * lookup helpers. Each static property and method finds a Java member by name plus JNI signature
 * through the shared _members table and calls it over JNI. Any reference that comes back is
 * wrapped as a managed PageType. Java strings made for arguments are local references deleted in a
 * finally block, and returned references are handed over with TransferLocalRef so the local
 * reference is released once wrapped. Nothing is cached here, so every access crosses JNI again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page
{
	/// <summary>
	/// <para>Object that exposes all the types of implemented pages </para>
	/// </summary>
    /// <java-name>com/telvilin/sdk/injector/net/model/inject/page/PageType</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/PageType", DoNotGenerateAcw=true)]
	public sealed partial class PageType : global::Java.Lang.Enum
	{

		/// <summary>
		/// <para>Gets the value that was last read for the './COLOR_AS_BACKGROUND' enum.</para>
		/// </summary>
		/// <java-name>COLOR_AS_BACKGROUND</java-name>
		[global::Android.Runtime.Register ("COLOR_AS_BACKGROUND")]
		public static Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType ColorAsBackground {
			get {
				// The key is the field name, a dot, then the field's JNI type descriptor; if it
				// does not match the Java class, the field lookup fails. The static field is read
				// again on every access.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (_members.StaticFields.GetObjectValue ("COLOR_AS_BACKGROUND.Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// <para>Gets the value that was last read for the './IMAGE_AS_BACKGROUND' enum.</para>
		/// </summary>
		/// <java-name>IMAGE_AS_BACKGROUND</java-name>
		[global::Android.Runtime.Register ("IMAGE_AS_BACKGROUND")]
		public static Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType ImageAsBackground {
			get {
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (_members.StaticFields.GetObjectValue ("IMAGE_AS_BACKGROUND.Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// <para>Gets the value that was last read for the './IMAGE_TEXT_ATOP' enum.</para>
		/// </summary>
		/// <java-name>IMAGE_TEXT_ATOP</java-name>
		[global::Android.Runtime.Register ("IMAGE_TEXT_ATOP")]
		public static Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType ImageTextAtop {
			get {
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (_members.StaticFields.GetObjectValue ("IMAGE_TEXT_ATOP.Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// <para>Gets the value that was last read for the './IMAGE_TEXT_BELOW' enum.</para>
		/// </summary>
		/// <java-name>IMAGE_TEXT_BELOW</java-name>
		[global::Android.Runtime.Register ("IMAGE_TEXT_BELOW")]
		public static Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType ImageTextBelow {
			get {
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (_members.StaticFields.GetObjectValue ("IMAGE_TEXT_BELOW.Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		/// <summary>
		/// <para>Gets the value that was last read for the './UNKNOWN' enum.</para>
		/// </summary>
		/// <java-name>UNKNOWN</java-name>
		[global::Android.Runtime.Register ("UNKNOWN")]
		public static Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType Unknown {
			get {
				// Read the same way as the other constants; nothing in this wrapper maps an
				// unrecognised name onto it.
				return global::Java.Lang.Object.GetObject<Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class reference held by _members; declared new so this type reports
		/// its own class instead of the inherited one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base object this class's JNI class and managed
		/// type, which it uses when dispatching inherited Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java constant; the transfer mode says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		internal PageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Gets the page type API name </para>
		/// </summary>
		/// <java-name>getApiName</java-name>
		public unsafe string ApiName {
			[global::Android.Runtime.Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature: no arguments and
				// a String result.
				const string __id = "getApiName.()Ljava/lang/String;";

				// Dispatched virtually on the Java object, so the constant's own Java
				// implementation answers.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString converts the returned java.lang.String to a managed string and frees
				// the local reference; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Verify if given page type is present </para>
		/// </summary>
		/// <returns>
		/// <para>true if present or false otherwise </para>
		/// </returns>
		/// <java-name>contains</java-name>
		[global::Android.Runtime.Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			// Copies the managed string into a new Java string local reference, which must be
			// deleted after the call.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// The Java boolean is returned as is; a primitive result needs no wrapping.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("contains.(Ljava/lang/String;)Z", __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws, so a failed lookup does not leak the local
				// string reference.
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		/// <summary>
		/// <para>Gets the page type for the given API name </para>
		/// </summary>
		/// <java-name>getPageType</java-name>
		[global::Android.Runtime.Register ("getPageType", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType GetPageType (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPageType.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", __args);
				// TransferLocalRef lets the wrapper take the returned local reference; a null Java
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		/// <java-name>valueOf</java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf expects the exact constant name, for example
				// "IMAGE_TEXT_BELOW" for ImageTextBelow. It throws IllegalArgumentException,
				// surfaced as a managed Java exception, when no constant matches.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>values</java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType[] Values ()
		{
			// Converts the returned Java array into a managed PageType array in Java declaration
			// order and releases the local array reference.
			return (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType));
		}

		/// <summary>
		/// Ties every lookup above to the Java class by its internal name, so this string must
		/// match the Java side exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/PageType", typeof (PageType));
	}
}
