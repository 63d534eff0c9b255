/*
 * Provides a managed peer for a Java helper class that has no bound methods. It only sets up the
 * class lookup and object construction, and because it is sealed it cannot be extended from
 * managed code.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Core.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DisposableHelper']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/utils/DisposableHelper", DoNotGenerateAcw=true)]
	public sealed class DisposableHelper : global::Java.Lang.Object {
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

		/// <summary>
		/// Internal, unlike the constructors of the other utility wrappers here, so only this
		/// assembly can wrap an existing Java reference of this type.
		/// </summary>
		internal DisposableHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='DisposableHelper']/constructor[@name='DisposableHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DisposableHelper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
					// A non-zero handle means construction already attached a Java object, so
					// creating a second one is skipped.
					if (Handle != IntPtr.Zero)
						return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/utils/DisposableHelper", typeof (DisposableHelper));
	}
}
