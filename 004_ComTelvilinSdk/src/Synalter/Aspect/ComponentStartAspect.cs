/*
 * Binds a Java class that derives from the base component aspect and adds only a parameterless
 * constructor plus the members the runtime needs to map the peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Synalter.Aspect
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.aspect']/class[@name='ComponentStartAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/aspect/ComponentStartAspect", DoNotGenerateAcw=true)]
	public sealed class ComponentStartAspect : global::Com.Telvilin.Sdk.Synalter.BaseComponentAspect {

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

		internal ComponentStartAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.aspect']/class[@name='ComponentStartAspect']/constructor[@name='ComponentStartAspect' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ComponentStartAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle starts at zero from the base call, so a new Java object is made below
			// only when nothing is attached yet.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The object from StartCreateInstance is attached with SetHandle first, since
				// FinishCreateInstance takes this and needs the handle in place to complete the
				// "()V" construction.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/synalter/aspect/ComponentStartAspect", typeof (ComponentStartAspect));
	}
}
