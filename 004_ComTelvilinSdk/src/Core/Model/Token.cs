using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Model {

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/model/Token", DoNotGenerateAcw=true)]
	public partial class Token : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Register attribute exactly, or wrapping Java Token objects
		/// fails.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/model/Token", typeof (Token));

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
		/// Used to wrap an existing Java Token. The ownership value decides whether the runtime
		/// takes over the reference.
		/// </summary>
		protected Token (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
