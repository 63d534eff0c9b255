/*
 * Maps a Java enum with four constants onto a managed peer type. Constants are fetched as Java
 * static fields through _members whenever a property is read, and the lookup helpers forward their
 * string to Java static methods and wrap what comes back. ApiName, Contains and GetByApiName work
 * with strings whose meaning the Java side defines, while ValueOf works with Java constant names
 * such as MEMBERS_ONLY.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Promotion {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/promotion/PromotionType", DoNotGenerateAcw=true)]
	public sealed class PromotionType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/field[@name='CUSTOM']"
		[Register ("CUSTOM")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType Custom {
			get {
				// The id pairs the Java field name CUSTOM with its JNI type signature; renaming
				// the managed property is harmless, but changing this string breaks the lookup.
				const string __id = "CUSTOM.Lcom/telvilin/sdk/profile/model/promotion/PromotionType;";
				// A JNI static field read happens on each access, so store the result if it is
				// needed many times.
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/field[@name='GENERAL']"
		[Register ("GENERAL")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType General {
			get {
				const string __id = "GENERAL.Lcom/telvilin/sdk/profile/model/promotion/PromotionType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/field[@name='MEMBERS_ONLY']"
		[Register ("MEMBERS_ONLY")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType MembersOnly {
			get {
				// The Java constant is MEMBERS_ONLY; only this spelling works with ValueOf.
				const string __id = "MEMBERS_ONLY.Lcom/telvilin/sdk/profile/model/promotion/PromotionType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType Unknown {
			get {
				// UNKNOWN is a real Java constant read like the others, not a managed fallback for
				// unmatched strings.
				const string __id = "UNKNOWN.Lcom/telvilin/sdk/profile/model/promotion/PromotionType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the Java class handle; together with ThresholdType it lets the runtime choose
		/// between direct Java calls and calls through a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime when a Java reference to one of these constants needs a managed
		/// wrapper; user code does not create enum values.
		/// </summary>
		internal PromotionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/method[@name='getApiName' and count(parameter)=0]"
			[Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";
				try {

					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Turns the returned Java string into a managed string and drops the local
					// reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// Asks the Java class whether the string is known to it; the result comes straight
				// from Java without managed checks.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("contains.(Ljava/lang/String;)Z", __args);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/method[@name='getByApiName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByApiName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType GetByApiName (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// Java decides which constant matches the string and what happens when none does;
				// the ! after GetObject only silences the nullable warning.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getByApiName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Example: ValueOf("GENERAL") returns the same constant as General;
				// ValueOf("General") does not match, because Java's enum valueOf compares the
				// exact constant name and throws when none matches.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Cleanup runs whether valueOf returned or threw.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/profile/model/promotion/PromotionType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/profile/model/promotion/PromotionType;";
			try {
				// Each call builds a new managed array from a new Java array, so callers may
				// change it freely.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionType));
			} finally {
			}
		}

		/// <summary>
		/// Resolved once per type and reused by every member; the string must match the Java class
		/// path in the Register attribute.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/promotion/PromotionType", typeof (PromotionType));
	}
}
