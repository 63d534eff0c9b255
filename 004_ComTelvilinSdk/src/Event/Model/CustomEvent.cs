using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/event/model/CustomEvent", DoNotGenerateAcw=true)]
	public partial class CustomEvent : global::Com.Telvilin.Sdk.Event.Event {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/model/CustomEvent", typeof (CustomEvent));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CustomEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V", "")]
		public unsafe CustomEvent (string name, string label, global::Com.Telvilin.Sdk.Event.TrackerParams @params) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side is creating this peer; making a second Java
			// object here would leave two for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V";
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_label);
				__args [2] = new JniArgumentValue (@params == null ? IntPtr.Zero : @params.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle must be set before FinishCreateInstance, which runs the Java
				// constructor with these arguments on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleted on every path, including a throwing constructor, so a failed creation
				// does not leak local references.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_label);
			}
		}
	}
}
