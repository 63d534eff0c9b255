using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/model/Sex", DoNotGenerateAcw=true)]
	public sealed partial class Sex : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI name must match the Register attribute, or Java values of this enum cannot be
		/// wrapped as Sex.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/model/Sex", typeof (Sex));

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
		/// Internal, so Sex values cannot be created from other assemblies. They come from wrapping
		/// Java enum constants.
		/// </summary>
		internal Sex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
