/*
 * Wraps a Java page that exposes a header and a description text, and lets managed code rebuild it
 * from a Parcel or build it from generic page data. The getters call the Java getters through
 * _members. The cb_ and n_ pairs let Java calls on a managed subclass reach managed overrides of
 * Description and Header. The Parcel constructor creates the Java object in two steps, binding the
 * handle in between.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages
{
	/// <summary>
	/// <para>Color as background page used for displaying content with background color. </para>
	/// </summary>
    /// <java-name>com/telvilin/sdk/injector/net/model/inject/page/pages/ColorAsBackgroundPage</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/pages/ColorAsBackgroundPage", DoNotGenerateAcw=true)]
	public partial class ColorAsBackgroundPage : global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable
	{

		/// <summary>
		/// <para>Gets the value that was last read for the './CREATOR' field.</para>
		/// </summary>
		/// <java-name>CREATOR</java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// CREATOR is the Android Parcelable factory of this Java class, read again from
				// the static field on each access.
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

		/// <summary>
		/// Adopts an existing Java reference without creating anything, for when Java hands an
		/// instance to managed code.
		/// </summary>
		protected ColorAsBackgroundPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ColorAsBackgroundPage']/constructor[@name='ColorAsBackgroundPage' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ColorAsBackgroundPage (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is bound to this wrapper;
			// creating another would leave that one unowned.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Parcel goes to Java as a null reference; the cast to object forces a
				// plain reference comparison.
				__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Passing the runtime type means a managed subclass gets an instance of its own
				// Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// callbacks made from that constructor already find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the managed Parcel wrapper alive until the JNI calls that use its handle
				// have returned, even if one throws.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Built on first use and then reused; the runtime registers it as the native body of
		/// getDescription for managed subclasses.
		/// </summary>
		static Delegate cb_getDescription;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// Entry point from Java: the incoming reference is borrowed, hence DoNotTransfer. The
		/// managed Description, which may be overridden, goes back as a new local reference for
		/// Java to own.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Description);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ColorAsBackgroundPage']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text Description {
			[global::Android.Runtime.Register ("getDescription", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;";

				// When called on a managed subclass, this targets this class's Java
				// implementation, so an override that calls base.Description does not loop back
				// through n_GetDescription.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy cache and callback pattern as getDescription, here for getHeader.
		/// </summary>
		static Delegate cb_getHeader;
#pragma warning disable 0169
		static Delegate GetGetHeaderHandler ()
		{
			if (cb_getHeader == null)
				cb_getHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeader);
			return cb_getHeader;
		}

		static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Header);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ColorAsBackgroundPage']/method[@name='getHeader' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text Header {
			[global::Android.Runtime.Register ("getHeader", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;", "GetGetHeaderHandler")]
			get {
				const string __id = "getHeader.()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Serialization method.</para>
		/// </summary>
		/// <java-name>from</java-name>
		[global::Android.Runtime.Register ("from", "(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ColorAsBackgroundPage;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage From (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData pageData)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null page data reaches Java as a null reference.
			__args [0] = new JniArgumentValue (((object) pageData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageData).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ColorAsBackgroundPage;", __args);
			// Keeps pageData alive while Java uses its handle; it runs only if the call returns
			// normally.
			global::System.GC.KeepAlive (pageData);
			// A null Java result becomes null; otherwise the reference is wrapped as
			// ColorAsBackgroundPage.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ColorAsBackgroundPage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Member table for this Java class; the name must match the Java side for any lookup to
		/// succeed.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/pages/ColorAsBackgroundPage", typeof (ColorAsBackgroundPage));
	}
}
