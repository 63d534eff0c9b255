/*
 * Exposes a Java enum to managed code as a peer type with four constants and lookup helpers. Every
 * property and method goes through the static _members table: constants are read as Java static
 * fields on each access, ApiName calls a Java instance method, and Contains, GetByApiName, ValueOf
 * and Values call Java static methods. Strings passed in become temporary Java strings that are
 * deleted in a finally block, and returned Java references are handed to the peer layer with
 * TransferLocalRef so no local reference is left behind.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Promotion {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus", DoNotGenerateAcw=true)]
	public sealed class ProfilePromotionStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/field[@name='DRAFT']"
		[Register ("DRAFT")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus Draft {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature; both
				// must match the Java class or the lookup fails at run time.
				const string __id = "DRAFT.Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;";
				// Read fresh on every access; nothing is cached on the managed side, so hot loops
				// pay one JNI field read per call.
				var __obj = _members.StaticFields.GetObjectValue (__id);
				// The ! only silences the nullable warning; it adds no null check.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/field[@name='HIDDEN']"
		[Register ("HIDDEN")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus Hidden {
			get {
				const string __id = "HIDDEN.Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/field[@name='PUBLISH']"
		[Register ("PUBLISH")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus Publish {
			get {
				const string __id = "PUBLISH.Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus Unknown {
			// UNKNOWN is an ordinary Java constant read like the others, not a managed fallback
			// for unmatched strings.
			get {
				const string __id = "UNKNOWN.Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal static IntPtr class_ref {
			get {
				// Returns the JNI class handle held by _members; other bindings use it to name
				// this Java class.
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
		/// Enum values are never created from managed code; this constructor only wraps references
		/// that Java hands back.
		/// </summary>
		internal ProfilePromotionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/method[@name='getApiName' and count(parameter)=0]"
			[Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";
				try {

					// InvokeAbstractObjectMethod dispatches on the Java object itself, so the
					// value comes from whichever getApiName the constant's Java class provides.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string and releases the local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			// Contains only answers yes or no for the given string; the string is released in the
			// finally whatever the Java side returns or throws.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("contains.(Ljava/lang/String;)Z", __args);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/method[@name='getByApiName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByApiName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus GetByApiName (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// The result is whatever constant the Java getByApiName returns for this string;
				// the matching rule lives on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getByApiName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus ValueOf (string name)
		{
			// ValueOf matches the Java constant name as registered above, so ValueOf("PUBLISH")
			// gives the same constant as Publish, while "Publish" does not match; Java's enum
			// valueOf throws on a name it does not know.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus;";
			try {
				// Java's values() returns a new array each call, and GetArray copies it into a
				// managed array of peers, so changing the result has no effect on the enum.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionStatus));
			} finally {
			}
		}

		/// <summary>
		/// Created when the type is first used; every member above resolves its field and method
		/// ids through it, keyed on this Java class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionStatus", typeof (ProfilePromotionStatus));
	}
}
