using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client {

	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/ClientProfile", DoNotGenerateAcw=true)]
	public partial class ClientProfile : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/ClientProfile", typeof (ClientProfile));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ClientProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A Java long, read through a virtual call each time with nothing cached; the handler
		/// named in Register lets a managed override serve Java callers too.
		/// </summary>
		public virtual unsafe long ClientId {
			[Register ("getClientId", "()J", "GetGetClientIdHandler")]
			get {
				const string __id = "getClientId.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}
	}
}
