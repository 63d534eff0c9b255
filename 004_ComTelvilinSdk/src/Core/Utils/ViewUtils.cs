/*
 * Static helper calls into a Java utility class: adding an alpha value to a color string,
 * converting between dp and px with a Context, fetching a Bitmap for a URL, and loading an image
 * into an ImageView from either a URL or an image model. Each method packs its arguments into a
 * stack array of JNI values in the Java parameter order, calls the matching static Java method
 * through _members using a name-plus-signature id, and converts the result back. Managed strings
 * become JNI local references that the methods release in finally blocks, and returned Java
 * objects are wrapped with ownership taken over.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Utils {
	[global::Android.Runtime.RegisterAttribute ("com/telvilin/sdk/core/utils/ViewUtils", DoNotGenerateAcw=true)]
	public partial class ViewUtils : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to ViewUtils; every static call below finds its Java method
		/// through this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/utils/ViewUtils", typeof (ViewUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected ViewUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ViewUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Returns without creating a Java object when one is already attached, so a peer is
			// never bound to two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates for the runtime type, takes ownership of the local reference with
				// SetHandle, then runs the Java no-argument constructor on the bound peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='addAlpha' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("addAlpha", "(Ljava/lang/String;F)Ljava/lang/String;", "")]
		public unsafe static string AddAlpha (string originalColor, float alpha)
		{
			// The color string becomes a local reference before the try and is deleted in the
			// finally, even when the Java call throws.
			IntPtr native_originalColor = global::Android.Runtime.JNIEnv.NewString (originalColor);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_originalColor);
				__args [1] = new JniArgumentValue (alpha);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("addAlpha.(Ljava/lang/String;F)Ljava/lang/String;", __args);
				// TransferLocalRef makes GetString release the returned string reference after
				// copying it; a null Java result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_originalColor);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='dp2px' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("dp2px", "(FLandroid/content/Context;)F", "")]
		public unsafe static float Dp2px (float dp, global::Android.Content.Context? context)
		{
			// Both arguments are a float and an existing context handle, so no local references
			// are created and no finally is needed.
			const string __id = "dp2px.(FLandroid/content/Context;)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (dp);
			// A null context is sent as a zero handle, which Java receives as null.
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='getBitmap' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getBitmap", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
		public unsafe static global::Android.Graphics.Bitmap? GetBitmap (global::Android.Content.Context? context, string notificationUrl)
		{
			// The URL string is converted to a local reference that the finally block releases.
			IntPtr native_notificationUrl = global::Android.Runtime.JNIEnv.NewString (notificationUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_notificationUrl);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getBitmap.(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/Bitmap;", __args);
				// Takes ownership of the returned reference and wraps it as a Bitmap, or returns
				// null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_notificationUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='loadImage' and count(parameter)=2 and parameter[1][@type='android.widget.ImageView'] and parameter[2][@type='com.telvilin.sdk.injector.net.model.inject.model.Image']]"
		[global::Android.Runtime.Register ("loadImage", "(Landroid/widget/ImageView;Lcom/telvilin/sdk/injector/net/model/inject/model/Image;)V", "")]
		public unsafe static void LoadImage (global::Android.Widget.ImageView? imageView, global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Model.Image? imageModel)
		{
			// This overload is chosen by its model-typed second parameter; the signature in the id
			// selects the matching Java loadImage, and null arguments are sent as zero handles.
			const string __id = "loadImage.(Landroid/widget/ImageView;Lcom/telvilin/sdk/injector/net/model/inject/model/Image;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
			__args [1] = new JniArgumentValue ((imageModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageModel).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='loadImage' and count(parameter)=2 and parameter[1][@type='android.widget.ImageView'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadImage", "(Landroid/widget/ImageView;Ljava/lang/String;)V", "")]
		public unsafe static void LoadImage (global::Android.Widget.ImageView? imageView, string url)
		{
			// The URL overload creates a local string reference that the finally block releases
			// after the Java call.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((imageView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageView).Handle);
				__args [1] = new JniArgumentValue (native_url);
				_members.StaticMethods.InvokeVoidMethod ("loadImage.(Landroid/widget/ImageView;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ViewUtils']/method[@name='px2dp' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("px2dp", "(FLandroid/content/Context;)F", "")]
		public unsafe static float Px2dp (float px, global::Android.Content.Context? context)
		{
			// Mirrors Dp2px with the Java px2dp method, passing the pixel value and context handle
			// and returning the Java float unchanged.
			const string __id = "px2dp.(FLandroid/content/Context;)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (px);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
			return __rm;
		}

	}
}
#pragma warning restore 1591
