using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.page']/class[@name='BasePage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/BasePage", DoNotGenerateAcw=true)]
	internal partial class BasePageInvoker : BasePage {
		/// <summary>
		/// Separate peer members bound to the invoker type, so that Java objects of the abstract
		/// class can be wrapped as a concrete managed instance.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/BasePage", typeof (BasePageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Making the invoker the threshold type means calls on wrapped Java objects go through
		/// virtual dispatch instead of nonvirtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java BasePage whose concrete class has no managed
		/// counterpart.
		/// </summary>
		public BasePageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
