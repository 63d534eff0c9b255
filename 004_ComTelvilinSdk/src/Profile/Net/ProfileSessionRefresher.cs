/*
 * Exposes the Java ProfileSessionRefresher singleton to managed code. The Instance getter calls
 * the static Java getInstance through the cached member table and wraps the returned reference.
 * The protected handle constructor is how a managed wrapper is built around an existing Java
 * object, and the class exposes no other Java members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile.Net {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.net']/class[@name='ProfileSessionRefresher']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/net/ProfileSessionRefresher", DoNotGenerateAcw=true)]
	public class ProfileSessionRefresher : global::Java.Lang.Object {
		/// <summary>
		/// XAPeerMembers resolves methods by an encoded "name.signature" string against this Java
		/// class and caches the lookups for later calls.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/net/ProfileSessionRefresher", typeof (ProfileSessionRefresher));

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

		/// <summary>
		/// Wraps an existing Java reference; the ownership flag tells the base whether to take over
		/// a local or global reference or leave it with the caller.
		/// </summary>
		protected ProfileSessionRefresher (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.net']/class[@name='ProfileSessionRefresher']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Profile.Net.ProfileSessionRefresher Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/profile/net/ProfileSessionRefresher;", "GetGetInstanceHandler")]
			get {
				// TransferLocalRef hands the returned local reference to GetObject, which releases
				// it after finding or creating the managed peer, so no explicit DeleteLocalRef is
				// needed.
				global::Com.Telvilin.Sdk.Profile.Net.ProfileSessionRefresher __ret = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Net.ProfileSessionRefresher> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/profile/net/ProfileSessionRefresher;", null).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}
	}
}
