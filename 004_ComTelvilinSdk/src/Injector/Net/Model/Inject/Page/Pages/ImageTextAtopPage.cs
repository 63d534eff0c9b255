/*
 * Wraps a Java page that pairs ImageBasePage's image with a header and a description text. Managed
 * code can rebuild it from a Parcel or build it from generic page data through From. Header and
 * Description call the Java getters through _members, and the cb_ and n_ pairs let Java reach
 * managed overrides of those getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages
{
	/// <summary>
	/// <para>Image Text Atop page.</para>
	/// </summary>
    /// <java-name>com/telvilin/sdk/injector/net/model/inject/page/pages/ImageTextAtopPage</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageTextAtopPage", DoNotGenerateAcw=true)]
	public partial class ImageTextAtopPage : global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageBasePage, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable
	{

		/// <summary>
		/// <para>Gets the value that was last read for the './CREATOR' field.</para>
		/// </summary>
		/// <java-name>CREATOR</java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			// Hides the base Creator so this type returns its own Java class's CREATOR.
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

		/// <summary>
		/// Adopts an existing Java reference; nothing new is created.
		/// </summary>
		protected ImageTextAtopPage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageTextAtopPage']/constructor[@name='ImageTextAtopPage' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ImageTextAtopPage (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero means the Java side created the object and bound this wrapper already.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Uses the runtime type, so a managed subclass gets an instance of its own Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				// Bound before the Java constructor runs, so its callbacks can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Holds the Parcel wrapper alive across both calls, even if one throws.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Created once on demand and reused as the native implementation of getDescription for
		/// managed subclasses.
		/// </summary>
		static Delegate cb_getDescription;
#pragma warning disable 0169
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDescription);
			return cb_getDescription;
		}

		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			// The Java reference to this object is borrowed, so DoNotTransfer leaves it with the
			// caller.
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the managed result; a null Description yields a
			// null reference.
			return JNIEnv.ToLocalJniHandle (__this.Description);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageTextAtopPage']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text Description {
			[global::Android.Runtime.Register ("getDescription", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;";

				// On a managed subclass this targets this class's Java getDescription, so a base
				// call from an override does not loop back.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same callback pattern as Description, here for getHeader.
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
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Header);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageTextAtopPage']/method[@name='getHeader' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text Header {
			[global::Android.Runtime.Register ("getHeader", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;", "GetGetHeaderHandler")]
			get {
				const string __id = "getHeader.()Lcom/telvilin/sdk/injector/net/model/inject/model/Text;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Serialization method</para>
		/// </summary>
		/// <java-name>from</java-name>
		[global::Android.Runtime.Register ("from", "(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ImageTextAtopPage;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage From (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData pageData)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument reaches Java as a null reference.
			__args [0] = new JniArgumentValue (((object) pageData) == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageData).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/pages/ImageTextAtopPage;", __args);
			// Keeps pageData alive until Java has finished with its handle.
			global::System.GC.KeepAlive (pageData);
			// Wraps the returned page; a null Java result is returned as null.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageTextAtopPage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds this wrapper to its Java class name for every member lookup above.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageTextAtopPage", typeof (ImageTextAtopPage));
	}
}
