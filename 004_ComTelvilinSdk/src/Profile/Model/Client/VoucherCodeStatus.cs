/*
 * Wraps a Java enum of voucher code states. Each constant is read from its static Java field on
 * every access and wrapped through GetObject. Status calls the instance getStatus() for a string,
 * and the static GetStatus passes a string to the Java getStatus(String), which returns a
 * VoucherCodeStatus. ValueOf looks a constant up by its Java name, and Values returns the full
 * set. Every call goes through the shared _members table, keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/VoucherCodeStatus", DoNotGenerateAcw=true)]
	public sealed class VoucherCodeStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/field[@name='ASSIGNED']"
		[Register ("ASSIGNED")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus Assigned {
			// Reads the static field through JNI on every access instead of caching it. GetObject
			// takes over the local reference and returns the managed wrapper for it.
			get {
				const string __id = "ASSIGNED.Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/field[@name='CANCELED']"
		[Register ("CANCELED")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus Canceled {
			get {
				const string __id = "CANCELED.Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// REDEEMED is read the same way as ASSIGNED: the field name plus the enum's own type
		/// signature.
		/// </summary>
		[Register ("REDEEMED")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus Redeemed {
			get {
				const string __id = "REDEEMED.Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// UNASSIGNED follows the same static-field read, differing only in the field name in __id.
		/// </summary>
		[Register ("UNASSIGNED")]
		public static global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus Unassigned {
			get {
				const string __id = "UNASSIGNED.Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class reference for the enum, taken from _members and the same handle that
		/// ThresholdClass returns.
		/// </summary>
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
		/// Member table for this enum class; static fields, static methods and instance methods are
		/// all looked up through it by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/VoucherCodeStatus", typeof (VoucherCodeStatus));

		/// <summary>
		/// Wraps a reference handed over from Java. No public constructor exists here, so instances
		/// come only from the properties and methods below.
		/// </summary>
		internal VoucherCodeStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe string Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()Ljava/lang/String;", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString converts the returned Java string to a managed string and, under
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/method[@name='getStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStatus", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus GetStatus (string status)
		{
			// The argument string is a local reference that the finally block deletes after the
			// static call has returned or thrown.
			var native_status = JNIEnv.NewString (status);
			const string __id = "getStatus.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_status);
				// A static call on the class itself; no instance handle is involved, unlike the
				// Status getter.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_status);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus ValueOf (string name)
		{
			var native_name = JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// valueOf matches the Java constant name, such as ASSIGNED, not a Status string.
				// For a Java enum it throws IllegalArgumentException on an unknown name, and that
				// exception reaches the managed caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='VoucherCodeStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus[] Values ()
		{
			const string __id = "values.()[Lcom/telvilin/sdk/profile/model/client/VoucherCodeStatus;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a managed array of VoucherCodeStatus
			// wrappers and frees the local array reference. The cast matches the element type
			// passed as the last argument.
			return (global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Profile.Model.Client.VoucherCodeStatus));
		}

	}
}
