/*
 * Wraps a Java object that holds one ProfilePromotionData value. It can be created empty through
 * the no-argument Java constructor or wrapped from an existing Java reference, and Data reads the
 * value back by calling the Java getter through _members each time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Promotion {

	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionResponse", DoNotGenerateAcw=true)]
	public sealed class ProfilePromotionResponse : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ProfilePromotionResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionResponse']/constructor[@name='ProfilePromotionResponse' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ProfilePromotionResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the handle is already bound, so the Java constructor runs at most
			// once for this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor needs no argument array, so null is passed to both
			// creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionData Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.promotion']/class[@name='ProfilePromotionResponse']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionData;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Lcom/telvilin/sdk/profile/model/promotion/ProfilePromotionData;";
				try {
					// Calls getData on the Java object every time Data is read; nothing is cached
					// here, so each read reflects the Java object's current state.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The ! only silences the nullable warning and does not guard against a null
					// result from Java.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Promotion.ProfilePromotionData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/promotion/ProfilePromotionResponse", typeof (ProfilePromotionResponse));
	}
}
