using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Model.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/event/model/model/UnitPrice", DoNotGenerateAcw=true)]
	public partial class UnitPrice : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/model/model/UnitPrice", typeof (UnitPrice));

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
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// given reference or makes its own.
		/// </summary>
		protected UnitPrice (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
