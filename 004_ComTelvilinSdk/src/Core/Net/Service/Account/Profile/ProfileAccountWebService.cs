/*
 * Binds the Java ProfileAccountWebService, a BaseService subclass, to managed code. Its static
 * Instance calls the Java static getInstance and returns the service as IProfileAccountService.
 * The protected constructor only wraps an existing Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Service.Account.Profile {
	/// <summary>
	///  Service offering all profile account API methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/service/account/profile/ProfileAccountWebService", DoNotGenerateAcw=true)]
	public class ProfileAccountWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Core.Net.Service.Account.Profile.IProfileAccountService {
		internal static new IntPtr class_ref {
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

		protected ProfileAccountWebService (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		public static unsafe global::Com.Telvilin.Sdk.Core.Net.Service.Account.Profile.IProfileAccountService Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/core/net/service/account/profile/IProfileAccountService;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/core/net/service/account/profile/IProfileAccountService;";
				try {
					// The local reference returned by the static call passes to GetObject with
					// TransferLocalRef, which then owns it.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Service.Account.Profile.IProfileAccountService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Hides BaseService._members with new, so member and class lookups through this type
		/// target the ProfileAccountWebService Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/service/account/profile/ProfileAccountWebService", typeof (ProfileAccountWebService));
	}
}
