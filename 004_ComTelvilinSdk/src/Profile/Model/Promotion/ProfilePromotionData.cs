using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Promotion {

	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionData", DoNotGenerateAcw=true)]
	public partial class ProfilePromotionData : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionData", typeof (ProfilePromotionData));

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
		/// Used when the runtime hands over an existing Java object; this constructor creates no
		/// Java instance of its own.
		/// </summary>
		protected ProfilePromotionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
