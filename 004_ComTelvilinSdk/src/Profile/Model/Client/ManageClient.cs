/*
 * Binds the abstract Java class ManageClient, which sits between BaseClient and CreateClient,
 * together with an internal invoker type. The invoker lets the runtime wrap a Java instance when
 * only the abstract type is known. ManageClient declares no methods of its own here; it supplies
 * its own JNI class handle and member cache so that lookups resolve against the right Java class.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ManageClient']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/ManageClient", DoNotGenerateAcw=true)]
	public abstract partial class ManageClient : global::Com.Telvilin.Sdk.Profile.Model.Client.BaseClient {
		/// <summary>
		/// Hides BaseClient's class_ref with the JNI class handle of ManageClient itself.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// Protected because ManageClient is abstract: only subclasses such as CreateClient or
		/// ManageClientInvoker can wrap an existing Java reference through it.
		/// </summary>
		protected ManageClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/profile/model/client/ManageClient", typeof (ManageClient));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='ManageClient']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/ManageClient", DoNotGenerateAcw=true)]
	internal partial class ManageClientInvoker : global::Com.Telvilin.Sdk.Profile.Model.Client.ManageClient {

		/// <summary>
		/// The invoker is concrete, so the runtime can instantiate it for a Java object typed as
		/// ManageClient when no more specific managed type is found.
		/// </summary>
		public ManageClientInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The invoker keeps a separate cache registered under the ManageClientInvoker managed type
		/// but the same Java class name.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/profile/model/client/ManageClient", typeof (ManageClientInvoker));
	}

}
