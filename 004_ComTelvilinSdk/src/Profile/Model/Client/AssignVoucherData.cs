/*
 * Exposes a Java voucher record to managed code as read-only properties: a code string and five
 * java.util.Date timestamps. Each getter calls the matching Java getter through the shared
 * _members table and converts the returned local reference. Dates are wrapped as Java.Util.Date
 * peers that take ownership of the reference, and the string is copied into a managed string. For
 * calls coming the other way, each n_ callback reads the managed property and converts it back
 * into a new local JNI reference for Java. No setters are bound, so values can only be read from
 * this side.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/AssignVoucherData", DoNotGenerateAcw=true)]
	public class AssignVoucherData : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class path; each property's Java getter is resolved through it
		/// by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/AssignVoucherData", typeof (AssignVoucherData));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle and managed type to the Java.Lang.Object base, which
		/// uses them when dispatching calls on instances of derived types.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer owns javaReference.
		/// </summary>
		protected AssignVoucherData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/constructor[@name='AssignVoucherData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AssignVoucherData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no new instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Creates the Java object with the no-argument constructor, hands its local
				// reference to this peer, then finishes creation; FinishCreateInstance must follow
				// SetHandle because it works on this.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getAssignedAt, built once on the first request.
		/// </summary>
		static Delegate cb_getAssignedAt;
#pragma warning disable 0169
		static Delegate GetGetAssignedAtHandler ()
		{
			if (cb_getAssignedAt == null)
				cb_getAssignedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAssignedAt);
			return cb_getAssignedAt;
		}

		/// <summary>
		/// Java-to-managed callback: it resolves the borrowed peer handle, reads the virtual
		/// AssignedAt so any override is used, and returns it as a new local reference the Java
		/// caller receives.
		/// </summary>
		static IntPtr n_GetAssignedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AssignedAt);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date AssignedAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getAssignedAt' and count(parameter)=0]"
			[Register ("getAssignedAt", "()Ljava/util/Date;", "GetGetAssignedAtHandler")]
			get {
				try {
					// A null argument list fits the "()" part of the signature; the result arrives
					// as a local reference.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAssignedAt.()Ljava/util/Date;", this, null);
					// TransferLocalRef lets the returned Date peer take over the local reference,
					// so it must not be freed again here.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCode, built once on the first request.
		/// </summary>
		static Delegate cb_getCode;
#pragma warning disable 0169
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed string has no Java peer, so NewString builds a fresh Java string for the
			// caller instead of using ToLocalJniHandle.
			return JNIEnv.NewString (__this.Code);
		}
#pragma warning restore 0169

		public virtual unsafe string Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getCode' and count(parameter)=0]"
			[Register ("getCode", "()Ljava/lang/String;", "GetGetCodeHandler")]
			get {
				try {
					// Calls the Java getter whose signature returns java.lang.String.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCode.()Ljava/lang/String;", this, null);
					// GetString copies the Java text into a managed string and, with
					// TransferLocalRef, releases the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCreatedAt, built once on the first request.
		/// </summary>
		static Delegate cb_getCreatedAt;
#pragma warning disable 0169
		static Delegate GetGetCreatedAtHandler ()
		{
			if (cb_getCreatedAt == null)
				cb_getCreatedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCreatedAt);
			return cb_getCreatedAt;
		}

		static IntPtr n_GetCreatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed CreatedAt value to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreatedAt);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date CreatedAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getCreatedAt' and count(parameter)=0]"
			[Register ("getCreatedAt", "()Ljava/util/Date;", "GetGetCreatedAtHandler")]
			get {
				try {
					// Same conversion as AssignedAt: the Java Date's local reference is handed to
					// the wrapping peer.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCreatedAt.()Ljava/util/Date;", this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getExpireIn; despite its name, the value bound here is a Date, not a
		/// duration.
		/// </summary>
		static Delegate cb_getExpireIn;
#pragma warning disable 0169
		static Delegate GetGetExpireInHandler ()
		{
			if (cb_getExpireIn == null)
				cb_getExpireIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpireIn);
			return cb_getExpireIn;
		}

		static IntPtr n_GetExpireIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ExpireIn value to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExpireIn);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date ExpireIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getExpireIn' and count(parameter)=0]"
			[Register ("getExpireIn", "()Ljava/util/Date;", "GetGetExpireInHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getExpireIn.()Ljava/util/Date;", this, null);
					// Wraps the returned java.util.Date, giving it ownership of the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getRedeemAt, built once on the first request.
		/// </summary>
		static Delegate cb_getRedeemAt;
#pragma warning disable 0169
		static Delegate GetGetRedeemAtHandler ()
		{
			if (cb_getRedeemAt == null)
				cb_getRedeemAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRedeemAt);
			return cb_getRedeemAt;
		}

		static IntPtr n_GetRedeemAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed RedeemAt value to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.RedeemAt);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date RedeemAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getRedeemAt' and count(parameter)=0]"
			[Register ("getRedeemAt", "()Ljava/util/Date;", "GetGetRedeemAtHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRedeemAt.()Ljava/util/Date;", this, null);
					// Wraps the returned java.util.Date, giving it ownership of the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getUpdatedAt, built once on the first request.
		/// </summary>
		static Delegate cb_getUpdatedAt;
#pragma warning disable 0169
		static Delegate GetGetUpdatedAtHandler ()
		{
			if (cb_getUpdatedAt == null)
				cb_getUpdatedAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdatedAt);
			return cb_getUpdatedAt;
		}

		static IntPtr n_GetUpdatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed UpdatedAt value to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.UpdatedAt);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Date UpdatedAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherData']/method[@name='getUpdatedAt' and count(parameter)=0]"
			[Register ("getUpdatedAt", "()Ljava/util/Date;", "GetGetUpdatedAtHandler")]
			get {
				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUpdatedAt.()Ljava/util/Date;", this, null);
					// Wraps the returned java.util.Date, giving it ownership of the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
