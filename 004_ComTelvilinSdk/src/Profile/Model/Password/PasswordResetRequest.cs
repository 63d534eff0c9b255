/*
 * Wraps a Java object built from a single email string as a managed peer; it does nothing beyond
 * creating and holding that object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Password {

	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/profile/model/password/PasswordResetRequest", DoNotGenerateAcw=true)]
	public sealed class PasswordResetRequest : global::Java.Lang.Object {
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
		/// Used by the runtime to wrap a Java object that already exists, without running the Java
		/// constructor.
		/// </summary>
		internal PasswordResetRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.password']/class[@name='PasswordResetRequest']/constructor[@name='PasswordResetRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PasswordResetRequest (string email) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				// Two steps: StartCreateInstance allocates the Java object for the runtime type
				// from GetType(), then FinishCreateInstance runs the String constructor on it
				// after SetHandle has bound it to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs on success and on failure, so the local string reference never leaks.
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// Holds the JNI class lookup that the constructor and the class_ref, ThresholdClass and
		/// JniPeerMembers members all read from.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/password/PasswordResetRequest", typeof (PasswordResetRequest));
	}
}
