using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/MetricData", DoNotGenerateAcw=true)]
	public partial class MetricData : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Register attribute exactly, or type lookup fails when Java
		/// objects are wrapped.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/MetricData", typeof (MetricData));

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
		/// Used to wrap an existing Java instance. The ownership value tells the runtime whether it
		/// takes over the reference.
		/// </summary>
		protected MetricData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
