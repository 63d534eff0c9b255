using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/model/Background", DoNotGenerateAcw=true)]
	public partial class Background : global::Java.Lang.Object {
		/// <summary>
		/// Ties this peer to its Java class by JNI name; the name must match the Java class exactly
		/// or the type lookup fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/model/Background", typeof (Background));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Background (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
