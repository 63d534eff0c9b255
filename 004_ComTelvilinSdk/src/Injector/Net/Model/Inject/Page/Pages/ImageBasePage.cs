/*
 * Abstract wrapper for a Java page base class that adds an image to BasePage;
 * ImageAsBackgroundPage and ImageTextAtopPage derive from it. It offers a Parcel constructor and a
 * seven-argument constructor that creates the Java object from page type, index, action,
 * background, button, close button and image. Its Image getter has a callback that lets managed
 * overrides answer Java. Because the class is abstract, ImageBasePageInvoker supplies the concrete
 * type used when a Java instance must be wrapped as ImageBasePage.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageBasePage", DoNotGenerateAcw=true)]
	public abstract partial class ImageBasePage : global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.BasePage
	{

		/// <summary>
		/// <para>Gets the value that was last read for the './CREATOR' field.</para>
		/// </summary>
		/// <java-name>CREATOR</java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			// Hides BasePage's Creator and returns this Java class's CREATOR, read again on each
			// access.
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
		/// Wraps an existing reference; subclasses chain here when adopting objects Java created.
		/// </summary>
		protected ImageBasePage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageBasePage']/constructor[@name='ImageBasePage' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe ImageBasePage (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound by creation on the Java side, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// The class is abstract, so GetType() is always a derived type here, and the Java
				// object created belongs to that type's Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (@in);
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageBasePage']/constructor[@name='ImageBasePage' and count(parameter)=7 and parameter[1][@type='com.telvilin.sdk.injector.net.model.inject.page.PageType'] and parameter[2][@type='int'] and parameter[3][@type='com.telvilin.sdk.injector.net.model.Action'] and parameter[4][@type='com.telvilin.sdk.injector.net.model.inject.model.Background'] and parameter[5][@type='com.telvilin.sdk.injector.net.model.inject.model.Button'] and parameter[6][@type='com.telvilin.sdk.injector.net.model.inject.model.CloseButton'] and parameter[7][@type='com.telvilin.sdk.injector.net.model.inject.model.Image']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;ILcom/telvilin/sdk/injector/net/model/Action;Lcom/telvilin/sdk/injector/net/model/inject/model/Background;Lcom/telvilin/sdk/injector/net/model/inject/model/Button;Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;Lcom/telvilin/sdk/injector/net/model/inject/model/Image;)V", "")]
		public unsafe ImageBasePage (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageType pageType, int index, global::Com.Telvilin.Sdk.Injector.Net.Model.Action action, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Background background, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Button button, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.CloseButton closeButton, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Image image) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Seven slots in the Java constructor's parameter order, which must match the
				// signature string exactly; index sits in slot 1 as a JNI int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				// Each reference argument becomes IntPtr.Zero when null, so Java receives null for
				// any part left out.
				__args [0] = new JniArgumentValue (((object) pageType) == null ? IntPtr.Zero : ((global::Java.Lang.Object) pageType).Handle);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (((object) action) == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [3] = new JniArgumentValue (((object) background) == null ? IntPtr.Zero : ((global::Java.Lang.Object) background).Handle);
				__args [4] = new JniArgumentValue (((object) button) == null ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [5] = new JniArgumentValue (((object) closeButton) == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeButton).Handle);
				__args [6] = new JniArgumentValue (((object) image) == null ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// The sequence is StartCreateInstance, then SetHandle, then FinishCreateInstance,
				// so the peer is bound before the Java constructor body runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;ILcom/telvilin/sdk/injector/net/model/Action;Lcom/telvilin/sdk/injector/net/model/inject/model/Background;Lcom/telvilin/sdk/injector/net/model/inject/model/Button;Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;Lcom/telvilin/sdk/injector/net/model/inject/model/Image;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/telvilin/sdk/injector/net/model/inject/page/PageType;ILcom/telvilin/sdk/injector/net/model/Action;Lcom/telvilin/sdk/injector/net/model/inject/model/Background;Lcom/telvilin/sdk/injector/net/model/inject/model/Button;Lcom/telvilin/sdk/injector/net/model/inject/model/CloseButton;Lcom/telvilin/sdk/injector/net/model/inject/model/Image;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Built lazily and reused; the runtime registers it as the native body of getImage for
		/// managed subclasses.
		/// </summary>
		static Delegate cb_getImage;
#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		/// <summary>
		/// Entry point from Java: the incoming reference is borrowed (DoNotTransfer), and the
		/// managed Image, which may be overridden, is returned as a new local reference.
		/// </summary>
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageBasePage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.Pages.ImageBasePage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/package[@name='com.telvilin.sdk.injector.net.model.inject.page.pages']/class[@name='ImageBasePage']/method[@name='getImage' and count(parameter)=0]"
		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Image Image {
			[global::Android.Runtime.Register ("getImage", "()Lcom/telvilin/sdk/injector/net/model/inject/model/Image;", "GetGetImageHandler")]
			get {
				const string __id = "getImage.()Lcom/telvilin/sdk/injector/net/model/inject/model/Image;";

				// On a managed subclass this calls this class's Java getImage, so a base.Image
				// call from an override does not re-enter n_GetImage.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Image> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table for the abstract Java class; the constructors and the getter resolve
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageBasePage", typeof (ImageBasePage));
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageBasePage", DoNotGenerateAcw=true)]
	internal partial class ImageBasePageInvoker : ImageBasePage {

		/// <summary>
		/// Lets the runtime wrap a Java object whose managed type is the abstract ImageBasePage,
		/// which cannot be instantiated itself.
		/// </summary>
		public ImageBasePageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Its own member table for the same Java class, keyed to the invoker type so lookups and
		/// dispatch use this concrete type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/net/model/inject/page/pages/ImageBasePage", typeof (ImageBasePageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
