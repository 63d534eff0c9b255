using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject {

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/InjectedScreenType", DoNotGenerateAcw=true)]
	public sealed partial class InjectedScreenType : global::Java.Lang.Enum {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/InjectedScreenType", typeof (InjectedScreenType));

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
		/// Internal: instances only wrap the Java enum's constants, so managed code never creates
		/// new values of this enum.
		/// </summary>
		internal InjectedScreenType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
