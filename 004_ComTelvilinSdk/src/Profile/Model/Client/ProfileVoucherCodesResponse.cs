/*
 * Binds the Java class ProfileVoucherCodesResponse, which holds a list of ProfileVoucherCodesData
 * exposed as Data. The Data getter calls Java getData and wraps the resulting java.util.List as a
 * managed IList. The reverse path, n_GetData, lets Java read Data from a managed subclass by
 * converting that subclass's list into a Java List reference. GetGetDataHandler builds the
 * delegate for this path on first use, and the Register attribute on the getter names it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/ProfileVoucherCodesResponse", DoNotGenerateAcw=true)]
	public partial class ProfileVoucherCodesResponse : global::Java.Lang.Object {
		/// <summary>
		/// Derives directly from Java.Lang.Object, so there is no inherited class_ref to hide and
		/// no new modifier is needed.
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

		protected ProfileVoucherCodesResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesResponse']/constructor[@name='ProfileVoucherCodesResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ProfileVoucherCodesResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/profile/model/client/ProfileVoucherCodesResponse", typeof (ProfileVoucherCodesResponse));

		/// <summary>
		/// Cached delegate for n_GetData, created on first request by GetGetDataHandler.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object without taking ownership of the
			// caller's reference.
			global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Data list into a java.util.List local reference returned to the
			// Java caller.
			return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesData>.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesData> Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ProfileVoucherCodesResponse']/method[@name='getData' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getData", "()Ljava/util/List;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/util/List;";
				try {
					// Calls getData virtually and receives a java.util.List reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the Java list as an IList of ProfileVoucherCodesData and
					// takes over the local reference; elements are wrapped as
					// ProfileVoucherCodesData peers.
					return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Profile.Model.Client.ProfileVoucherCodesData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
