/*
 * Exposes a Java device-information helper to managed code. Each static method puts an Android
 * Context into a one-slot JNI argument array and calls the matching static Java method through the
 * shared _members table. It then turns the returned local reference into a managed string or
 * Point. The nested DeviceInfo type reads Java static string fields on every access and also holds
 * several compile-time constants, and DeviceInfoConsts is an obsolete alias of it. No managed
 * state is kept between calls.
 */
using Android.Content;
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/DeviceInfoUtils", DoNotGenerateAcw = true)]
    public class DeviceInfoUtils : global::Java.Lang.Object
    {
		/// <summary>
		/// Handle of the Java class that _members resolves; class lookups made through this type
		/// use it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes instance calls on this wrapper resolve against its
		/// Java class rather than a base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding covers, so it can tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists without creating a new Java object; transfer
		/// says whether the passed reference is taken over or left for the caller to release.
		/// </summary>
		protected DeviceInfoUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/constructor[@name='DeviceInfoUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DeviceInfoUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
					// The base call leaves Handle at zero, so a non-zero value means a peer was
					// already attached during construction, and a second Java object must not be
					// created.
					if (Handle != IntPtr.Zero)
						return;

				// Passing GetType() lets a managed subclass be allocated under its own Java type.
				// The object is only allocated here; its Java constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// a constructor that calls back into managed code finds this peer.
				// TransferLocalRef takes over the local reference so it is not leaked.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Static field initializers run before any member of the class is used, so every accessor
		/// above sees this table even though it is declared after them. The class name must match
		/// the Register attribute.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/utils/DeviceInfoUtils", typeof (DeviceInfoUtils));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/method[@name='getAppVersion' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getAppVersion", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetAppVersion (global::Android.Content.Context appContext)
		{
			// One slot for the single Context argument. stackalloc memory lives until the method
			// returns, which is long enough because the call is synchronous.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent as a null Java reference and is not rejected here; what
			// happens next is up to the Java method.
			__args [0] = new JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
// The key is the method name plus its JNI signature and must match the Register attribute exactly,
// or the lookup fails at run time.
var __rm = _members.StaticMethods.InvokeObjectMethod ("getAppVersion.(Landroid/content/Context;)Ljava/lang/String;", __args);
			// Converts the returned Java string and releases its local reference; a null Java
			// result comes back as null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/method[@name='getAppVersionCode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getAppVersionCode", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetAppVersionCode (global::Android.Content.Context appContext)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
var __rm = _members.StaticMethods.InvokeObjectMethod ("getAppVersionCode.(Landroid/content/Context;)Ljava/lang/String;", __args);
			// The result is a string, not a number, so any numeric use needs parsing by the
			// caller.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/method[@name='getDeviceId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetDeviceId (global::Android.Content.Context appContext)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
// Same marshalling as GetAppVersion; only the Java method key differs.
var __rm = _members.StaticMethods.InvokeObjectMethod ("getDeviceId.(Landroid/content/Context;)Ljava/lang/String;", __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/method[@name='getScreenSize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getScreenSize", "(Landroid/content/Context;)Landroid/graphics/Point;", "")]
		public static unsafe global::Android.Graphics.Point GetScreenSize (global::Android.Content.Context appContext)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
var __rm = _members.StaticMethods.InvokeObjectMethod ("getScreenSize.(Landroid/content/Context;)Landroid/graphics/Point;", __args);
			// Wraps the returned reference as a managed Point and takes ownership of the local
			// reference; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/class[@name='DeviceInfo']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/utils/DeviceInfoUtils$DeviceInfo", DoNotGenerateAcw=true)]
		public abstract class DeviceInfo : global::Java.Lang.Object {
			/// <summary>
			/// A separate table for the nested Java class, so the static field reads below resolve
			/// against that class and not the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/utils/DeviceInfoUtils$DeviceInfo", typeof (DeviceInfo));

			/// <summary>
			/// Internal and empty, so code outside this assembly cannot subclass or construct it,
			/// and no Java object is ever created for it.
			/// </summary>
			internal DeviceInfo ()
			{
			}

			[global::Android.Runtime.Register ("MANUFACTURER")]
			public static string Manufacturer {
				get {
					// Read from the Java static field on every access. Nothing is cached, so each
					// call crosses JNI again and returns the field's current value.
					var __v = _members.StaticFields.GetObjectValue ("MANUFACTURER.Ljava/lang/String;");
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("MODEL")]
			public static string Model {
				get {
					var __v = _members.StaticFields.GetObjectValue ("MODEL.Ljava/lang/String;");
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// A const: the value is copied into calling assemblies at build time and never read
			/// from Java, so changing it here means rebuilding the callers.
			/// </summary>
			[global::Android.Runtime.Register ("OS")]
			public const string Os = (string) "android";

			[global::Android.Runtime.Register ("OS_LANGUAGE")]
			public static string OsLanguage {
				get {
					var __v = _members.StaticFields.GetObjectValue ("OS_LANGUAGE.Ljava/lang/String;");
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("OS_VERSION")]
			public static string OsVersion {
				get {
					var __v = _members.StaticFields.GetObjectValue ("OS_VERSION.Ljava/lang/String;");
					return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Like Os, this constant and the two below are fixed at build time rather than read
			/// from the Java class.
			/// </summary>
			[global::Android.Runtime.Register ("SDK_VERSION")]
			public const string SdkVersion = (string) "3.2.11";

			[global::Android.Runtime.Register ("SDK_VERSION_CODE")]
			public const string SdkVersionCode = (string) "32";

			[global::Android.Runtime.Register ("TYPE")]
			public const string Type = (string) "SMARTPHONE";
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DeviceInfoUtils']/class[@name='DeviceInfoConsts']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/core/utils/DeviceInfoUtils$DeviceInfo", DoNotGenerateAcw=true)]
		[global::System.Obsolete ("Use the 'DeviceInfo' type. This type will be removed in a future release.")]
		public abstract class DeviceInfoConsts : global::Com.Telvilin.Sdk.Core.Utils.DeviceInfoUtils.DeviceInfo {

			/// <summary>
			/// With a private constructor and no members of its own, this type only forwards to
			/// DeviceInfo; its inherited statics can still be reached through this name.
			/// </summary>
			private DeviceInfoConsts () {}

		}
    }
}
