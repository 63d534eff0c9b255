/*
 * Gives the runtime a concrete type for wrapping a Java OnBannerListener instance that has no
 * managed subclass, because the abstract class cannot be instantiated. Its own _members hides the
 * base table, and the two overrides make member lookups and type checks use that table.
 */
using System;
using Android.Runtime;
using Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnBannerListener']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/OnBannerListener", DoNotGenerateAcw=true)]
	internal class OnBannerListenerInvoker : OnBannerListener {

		public OnBannerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/callback/OnBannerListener", typeof (OnBannerListenerInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
