/*
 * Wraps a Java page that takes its image from ImageBasePage and adds only its Parcelable creator,
 * a Parcel constructor and a static From factory. Calls resolve against this class's own Java type
 * through _members, so inherited members such as Image dispatch on this object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages
{
	/// <summary>
	/// <para>Image based background page</para>
	/// </summary>
    /// <java-name>com/telvilin/sdk/injector/net/model/inject/page/pages/ImageAsBackgroundPage</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageAsBackgroundPage", DoNotGenerateAcw=true)]
	public partial class ImageAsBackgroundPage : global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageBasePage, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable
	{

		/// <summary>
		/// <para>Gets the value that was last read for the './CREATOR' field.</para>
		/// </summary>
		/// <java-name>CREATOR</java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			// Declared new to hide the base Creator; reading it through this type returns this
			// Java class's own CREATOR field.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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

		protected ImageAsBackgroundPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageAsBackgroundPage']/constructor[@name='ImageAsBackgroundPage' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ImageAsBackgroundPage (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java object already exists and this wrapper is already bound
			// to it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// GetType() rather than this class lets a managed subclass create an instance of
				// its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				// Binding before FinishCreateInstance means callbacks from the Java constructor
				// can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper's handle valid through both JNI calls, also when one
				// fails.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// <para>Serialization method.</para>
		/// </summary>
		/// <java-name>from</java-name>
		[global::Android.Runtime.Register ("from", "(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ImageAsBackgroundPage;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageAsBackgroundPage From (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData pageData)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((object) pageData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageData).Handle);
			// A null pageData is passed as a null reference; what that means is decided by Java's
			// from method.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ImageAsBackgroundPage;", __args);
			// Stops pageData from being collected while Java still uses its handle.
			global::System.GC.KeepAlive (pageData);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageAsBackgroundPage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table separate from ImageBasePage's, so method names resolve on this Java type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageAsBackgroundPage", typeof (ImageAsBackgroundPage));
	}
}
