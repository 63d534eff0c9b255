/*
 * Binds the Java class ProfileVoucherCodesData, a VoucherCodesData subtype that adds a ClientId
 * read through getClientId. Reading ClientId from managed code calls the Java getter. If a managed
 * subclass overrides ClientId, Java calls to getClientId reach that override through
 * n_GetClientId, whose delegate GetGetClientIdHandler creates once and then reuses. The
 * no-argument constructor creates a fresh Java instance unless a handle is already attached.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesData']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/ProfileVoucherCodesData", DoNotGenerateAcw=true)]
	public partial class ProfileVoucherCodesData : global::Com.Telvilin.Sdk.Client.Model.VoucherCodesData {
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

		protected ProfileVoucherCodesData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesData']/constructor[@name='ProfileVoucherCodesData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProfileVoucherCodesData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/profile/model/client/ProfileVoucherCodesData", typeof (ProfileVoucherCodesData));

		/// <summary>
		/// Cached delegate for n_GetClientId; it stays null until GetGetClientIdHandler first runs.
		/// </summary>
		static Delegate cb_getClientId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ClientId, which is how the runtime finds this handler
		/// when wiring getClientId to a managed override.
		/// </summary>
		static Delegate GetGetClientIdHandler ()
		{
			if (cb_getClientId == null)
				cb_getClientId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClientId);
			return cb_getClientId;
		}

		static IntPtr n_GetClientId (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from the Java caller, so DoNotTransfer leaves its reference
			// alone while finding the managed peer.
			global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string local reference built from the (possibly overridden)
			// ClientId, for the Java caller to own.
			return JNIEnv.NewString (__this.ClientId);
		}
#pragma warning restore 0169

		public virtual unsafe string ClientId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesData']/method[@name='getClientId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClientId", "()Ljava/lang/String;", "GetGetClientIdHandler")]
			get {
				const string __id = "getClientId.()Ljava/lang/String;";
				try {
					// Virtual dispatch, so a Java-side override of getClientId is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string to a managed string, and TransferLocalRef
					// releases the local reference after the conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
