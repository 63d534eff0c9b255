/*
 * Gives managed code the six constants of a Java enum and the helpers that look them up. Each
 * static property reads its Java static field through _members on every access and wraps the
 * result as a peer; ApiName calls the constant's Java getApiName, and Contains, GetByApiName,
 * ValueOf and Values call Java static methods with temporary strings released in finally blocks.
 * The managed type holds no state beyond the shared _members table, so all values and lookup rules
 * live in the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Promotion {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/promotion/PromotionDiscountType", DoNotGenerateAcw=true)]
	public sealed class PromotionDiscountType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='AMOUNT']"
		[Register ("AMOUNT")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType Amount {
			get {
				// The field name before the dot must equal the Java constant exactly, e.g. AMOUNT,
				// and the part after it is the JNI signature of the enum type.
				const string __id = "AMOUNT.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				// GetObject wraps the local reference returned by the field read; TransferLocalRef
				// lets the peer layer take that reference over, so none is left open.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType None {
			get {
				// Same pattern as Amount: one JNI static field read per access.
				const string __id = "NONE.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='PERCENT']"
		[Register ("PERCENT")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType Percent {
			get {
				const string __id = "PERCENT.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='POINTS']"
		[Register ("POINTS")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType Points {
			get {
				const string __id = "POINTS.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='TWO_FOR_ONE']"
		[Register ("TWO_FOR_ONE")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType TwoForOne {
			get {
				// The Java name TWO_FOR_ONE differs from the managed name TwoForOne; ValueOf and
				// any JNI lookup need the Java spelling.
				const string __id = "TWO_FOR_ONE.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType Unknown {
			get {
				const string __id = "UNKNOWN.Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
				var __obj = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__obj.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes _members so the base Java.Lang.Object uses this type's field and method ids
		/// rather than those of its base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this binding so the runtime can tell an
		/// instance of this exact type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime calls this, to wrap Java references such as those returned by the
		/// properties and lookup methods in this type.
		/// </summary>
		internal PromotionDiscountType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string ApiName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/method[@name='getApiName' and count(parameter)=0]"
			[Register ("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
			get {
				const string __id = "getApiName.()Ljava/lang/String;";
				try {

					// Called as a virtual Java instance method, so each constant returns its own
					// string from the Java side.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("contains", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Contains (string apiName)
		{
			// The Java string is a local reference that must be deleted; the finally does that
			// even if the call throws.
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// Returns the Java boolean unchanged; no managed check is made on the string.
				bool __result = _members.StaticMethods.InvokeBooleanMethod ("contains.(Ljava/lang/String;)Z", __args);
				return __result;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/method[@name='getByApiName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getByApiName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType GetByApiName (string apiName)
		{
			IntPtr native_apiName = JNIEnv.NewString (apiName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_apiName);
				// Takes the parameter apiName, while ValueOf takes the Java constant name; what
				// getByApiName returns for an unknown string is decided on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getByApiName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_apiName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType ValueOf (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Example: ValueOf("PERCENT") yields the same constant as Percent; Java enum
				// valueOf throws for a name that is not one of the six constants, and the failure
				// surfaces as an exception here.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Freed after the call so repeated lookups do not fill the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='PromotionDiscountType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/profile/model/promotion/PromotionDiscountType;";
			try {
				// No arguments, so null is passed; the resulting Java array is turned by GetArray
				// into a managed array with one peer per constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Profile.Model.Promotion.PromotionDiscountType));
			} finally {
			}
		}

		/// <summary>
		/// Shared by every property and method of this type; it must stay keyed on the Java class
		/// name in the Register attribute or all lookups fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/promotion/PromotionDiscountType", typeof (PromotionDiscountType));
	}
}
