/*
 * Builds a Java AssignVoucherPayload from two managed strings, poolUuid and clientUuid, through
 * its two-string Java constructor. It exposes no members beyond construction, so the values go
 * only one way, into the Java object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/AssignVoucherPayload", DoNotGenerateAcw=true)]
	public class AssignVoucherPayload : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/AssignVoucherPayload", typeof (AssignVoucherPayload));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer owns javaReference.
		/// </summary>
		protected AssignVoucherPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='AssignVoucherPayload']/constructor[@name='AssignVoucherPayload' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AssignVoucherPayload (string poolUuid, string clientUuid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no strings are
			// converted and no instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString call makes a Java string as a JNI local reference, and both must stay
			// alive until the Java constructor has run.
			IntPtr native_poolUuid = JNIEnv.NewString (poolUuid);
			IntPtr native_clientUuid = JNIEnv.NewString (clientUuid);
			try {
				// Two slots, in the same order as the two String parameters of the Java
				// constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_poolUuid);
				__args [1] = new JniArgumentValue (native_clientUuid);
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The finally block frees both temporary Java strings whether creation succeeds or
				// throws, so local references do not pile up.
				JNIEnv.DeleteLocalRef (native_poolUuid);
				JNIEnv.DeleteLocalRef (native_clientUuid);
			}
		}

	}
}
