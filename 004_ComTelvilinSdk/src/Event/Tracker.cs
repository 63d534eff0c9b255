using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event {

	[global::Android.Runtime.Register ("com/telvilin/sdk/event/Tracker", DoNotGenerateAcw=true)]
	public abstract partial class Tracker : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/Tracker", typeof (Tracker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Tracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("send", "(Lcom/telvilin/sdk/event/Event;)V", "")]
		public static unsafe void Send (global::Com.Telvilin.Sdk.Event.Event @event)
		{
			// Method name, a dot, then the exact JNI signature; a mismatch fails only when the
			// method is first looked up.
			const string __id = "send.(Lcom/telvilin/sdk/event/Event;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event goes to Java as null.
			__args [0] = new JniArgumentValue (@event == null ? IntPtr.Zero : @event.Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}
}
