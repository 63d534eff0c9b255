using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event {

	[global::Android.Runtime.Register ("com/telvilin/sdk/event/Event", DoNotGenerateAcw=true)]
	public abstract partial class Event : global::Java.Lang.Object {
		/// <summary>
		/// Each bound class keeps its own members under its own JNI name, so lookups made through
		/// this class resolve against Event, not a base or subclass.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/Event", typeof (Event));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Event (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
