using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/OnWalkthroughListener", DoNotGenerateAcw=true)]
	public abstract partial class OnWalkthroughListener : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/callback/OnWalkthroughListener", typeof (OnWalkthroughListener));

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
		/// No constructor here creates a Java instance; this type only wraps listeners that already
		/// exist on the Java side.
		/// </summary>
		protected OnWalkthroughListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
