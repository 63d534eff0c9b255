using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page {

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/PageItem", DoNotGenerateAcw=true)]
	public partial class PageItem : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/PageItem", typeof (PageItem));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class reference for member lookups at this level, so calls made through this peer
		/// bind to PageItem's own methods.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PageItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
