/*
 * Wraps a Java class whose static MockResponse property fetches a ready-made WalkthroughResponse
 * over JNI; the class keeps no managed state of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.Mock
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.walkthrough.mock']/class[@name='WalkthroughMockResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/walkthrough/mock/WalkthroughMockResponse", DoNotGenerateAcw=true)]
	public class WalkthroughMockResponse : global::Java.Lang.Object {
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/walkthrough/mock/WalkthroughMockResponse", typeof (WalkthroughMockResponse));
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		protected WalkthroughMockResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WalkthroughMockResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is
			// wrapping it, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor using the runtime type,
			// so a managed subclass gets its matching Java class; SetHandle must bind the
			// reference before FinishCreateInstance runs the constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse MockResponse {
			[global::Android.Runtime.Register ("getMockResponse", "()Lcom/telvilin/sdk/injector/net/model/inject/walkthrough/WalkthroughResponse;", "GetGetMockResponseHandler")]
			get {
				const string __id = "getMockResponse.()Lcom/telvilin/sdk/injector/net/model/inject/walkthrough/WalkthroughResponse;";

				// Static call with no instance needed; each read crosses JNI again and wraps the
				// returned reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
