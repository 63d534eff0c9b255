/*
 * Wraps a Java response object that carries an AssignVoucherData record and a message string. The
 * constructor creates the Java instance. Data wraps the returned Java object as an
 * AssignVoucherData peer, which can then be read through its own date and code getters. Message
 * copies the Java string into a managed string. Each property also has a cached delegate and an n_
 * callback so Java calls can reach the managed virtual getter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/AssignVoucherResponse", DoNotGenerateAcw=true)]
	public class AssignVoucherResponse : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class path; both getters are resolved through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/AssignVoucherResponse", typeof (AssignVoucherResponse));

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
		protected AssignVoucherResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherResponse']/constructor[@name='AssignVoucherResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AssignVoucherResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Allocates the Java object with "()V", adopts its local reference, then finishes
				// creation on this.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getData, built once on the first request.
		/// </summary>
		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Resolves the borrowed peer, reads the virtual Data property and hands it back to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherResponse']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Lcom/telvilin/sdk/profile/model/client/AssignVoucherData;", "GetGetDataHandler")]
			get {
				try {
					// The signature names AssignVoucherData as the return type, so the result can
					// be wrapped as that binding class.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Lcom/telvilin/sdk/profile/model/client/AssignVoucherData;", this, null);
					// The wrapping peer takes over the local reference, and its getters then call
					// into the same Java object.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMessage, built once on the first request.
		/// </summary>
		static Delegate cb_getMessage;
#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.AssignVoucherResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new Java string from the managed Message for the Java caller.
			return JNIEnv.NewString (__this.Message);
		}
#pragma warning restore 0169

		public virtual unsafe string Message {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherResponse']/method[@name='getMessage' and count(parameter)=0]"
			[Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				try {
					// Calls the Java getMessage method and receives a java.lang.String local
					// reference.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null);
					// Copies the text into a managed string and releases the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
