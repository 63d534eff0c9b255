/*
 * Binds a Java class to managed code as a sealed peer with no public constructor and no members
 * beyond the peer plumbing, so instances only appear when the runtime wraps an existing Java
 * object through the handle constructor. The static _members table supplies both the Java class
 * handle and the managed type that the threshold properties report.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='ClientManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/ClientManager", DoNotGenerateAcw = true)]
	public sealed class ClientManager : global::Java.Lang.Object
	{

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/persistence/ClientManager", typeof (ClientManager));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		internal ClientManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
