/*
 * Wraps a Java object built from a password and a token string as a managed peer. The constructor
 * turns both strings into temporary Java strings, passes them in that order to the two-String Java
 * constructor through _members, and frees both afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Password {

	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/profile/model/password/PasswordResetConfirmation", DoNotGenerateAcw=true)]
	public sealed class PasswordResetConfirmation : global::Java.Lang.Object {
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

		internal PasswordResetConfirmation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.password']/class[@name='PasswordResetConfirmation']/constructor[@name='PasswordResetConfirmation' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PasswordResetConfirmation (string password, string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_password = JNIEnv.NewString (password);
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				// Order matters: index 0 must be the password and index 1 the token to match the
				// signature string; the array lives on the stack and is gone when the method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_password);
				__args [1] = new JniArgumentValue (native_token);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// TransferLocalRef hands the new local reference to the peer, which keeps its own
				// reference from here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_password);
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/password/PasswordResetConfirmation", typeof (PasswordResetConfirmation));
	}
}
