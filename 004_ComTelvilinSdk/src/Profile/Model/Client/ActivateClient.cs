/*
 * Wraps a Java object of the matching class as a managed peer, created from one email string. The
 * public constructor builds the Java object through the shared _members lookup table, and the peer
 * then owns its reference to it; the other members only expose that table to the runtime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client {

	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/profile/model/client/ActivateClient", DoNotGenerateAcw=true)]
	public class ActivateClient : global::Java.Lang.Object {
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
		/// Used when a Java reference already exists; transfer tells the base class whether to take
		/// over, copy or leave that reference.
		/// </summary>
		protected ActivateClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ActivateClient']/constructor[@name='ActivateClient' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ActivateClient (string email) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a handle is already attached, so one peer never gets two Java
			// objects.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_email = JNIEnv.NewString (email);
			// The finally frees the temporary Java string even if construction throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/ActivateClient", typeof (ActivateClient));
	}
}
