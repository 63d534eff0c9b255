/*
 * Wraps a Java enum so C# code can read its constants and call its methods through JNI. Every
 * member goes through the shared _members table to reach the Java class, calls into Java, and
 * wraps the returned local reference as a managed peer using TransferLocalRef, so the wrapper
 * takes over that reference. Email and Phone read static fields, and Path calls an instance
 * getter. GetLoginType and ValueOf first turn the C# string into a Java string that is deleted
 * after the call, and Values copies the Java array of constants into a managed array.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/LoginType", DoNotGenerateAcw=true)]
	public sealed class LoginType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/field[@name='EMAIL']"
		[Register ("EMAIL")]
		public static global::Com.Telvilin.Sdk.Profile.LoginType Email {
			get {
				// The key joins the Java field name and its JNI type signature with a dot, and the
				// field's value is fetched from Java on every read of this property.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.LoginType> (_members.StaticFields.GetObjectValue ("EMAIL.Lcom/telvilin/sdk/profile/LoginType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/field[@name='PHONE']"
		[Register ("PHONE")]
		public static global::Com.Telvilin.Sdk.Profile.LoginType Phone {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.LoginType> (_members.StaticFields.GetObjectValue ("PHONE.Lcom/telvilin/sdk/profile/LoginType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/method[@name='getPath' and count(parameter)=0]"
		public unsafe string Path {
			// InvokeAbstractObjectMethod dispatches the Java getter on this instance, and
			// JNIEnv.GetString turns the returned Java string into a C# string while releasing the
			// local reference.
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
			get { return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/method[@name='getLoginType' and count(parameter)=1 and parameter[1]='login']"
		[Register ("getLoginType", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/LoginType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.LoginType GetLoginType (string login)
		{
			// This method owns the Java string's local reference, and the finally block deletes it
			// whether the Java call returns or throws, so repeated calls do not pile up
			// references.
			IntPtr native_login = global::Android.Runtime.JNIEnv.NewString (login);
			try {
				// A single stack slot matches the one String parameter in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_login);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLoginType.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/LoginType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.LoginType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_login);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/method[@name='valueOf' and count(parameter)=1 and parameter[1]='name']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/LoginType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.LoginType ValueOf (string name)
		{
			// This follows the same steps as GetLoginType but calls the enum's standard valueOf,
			// which in Java throws when the name matches no constant.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/LoginType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.LoginType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile']/class[@name='LoginType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/profile/LoginType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.LoginType[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/profile/LoginType;";
			try {
				// JNIEnv.GetArray builds a managed array of LoginType peers from the element type
				// given as its last argument, and the cast relies on that type.
				return (global::Com.Telvilin.Sdk.Profile.LoginType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Profile.LoginType));
			} finally {
			}
		}

		/// <summary>
		/// This hides the base class_ref, so a lookup of this type's Java class gets the reference
		/// held by _members.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// The runtime uses this to wrap an existing Java constant, and code outside this assembly
		/// cannot create new constants.
		/// </summary>
		internal LoginType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every member above reads through this table, which binds the Java class path to this
		/// managed type, and static initialization finishes before any of them first uses it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/LoginType", typeof (LoginType));
	}
}
