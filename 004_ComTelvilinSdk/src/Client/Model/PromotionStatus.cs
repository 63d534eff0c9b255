using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/PromotionStatus", DoNotGenerateAcw=true)]
	public sealed partial class PromotionStatus : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI name must match the Register attribute, or the Java enum values cannot be mapped
		/// to this type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/PromotionStatus", typeof (PromotionStatus));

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
		/// Internal and sealed, so code outside this assembly can neither create nor derive values.
		/// Instances come only from wrapping Java objects.
		/// </summary>
		internal PromotionStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
