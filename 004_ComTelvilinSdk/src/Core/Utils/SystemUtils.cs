/*
 * Forwards URL and deep-link handling to static Java methods. Two methods build an Android Intent
 * from a string and return it, leaving it to the caller to start it. The other two also take a
 * Context and return nothing, so any effect happens on the Java side. Each string becomes a JNI
 * local reference that is freed in a finally block, while the Context is passed by its existing
 * handle.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/SystemUtils", DoNotGenerateAcw = true)]
    public class SystemUtils : global::Java.Lang.Object
    {
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected SystemUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']/constructor[@name='SystemUtils' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe SystemUtils()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached, so a second one is not
            // created.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Every static method below resolves its Java method through this table, which must name
        /// the same class as the Register attribute.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/core/utils/SystemUtils", typeof(SystemUtils));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']/method[@name='createDeepLinkIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("createDeepLinkIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent CreateDeepLinkIntent(string deepLink)
        {
            // A local reference owned by this method; it is deleted in the finally block even if
            // the Java call throws.
            IntPtr native_deepLink = JNIEnv.NewString(deepLink);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_deepLink);
                // The key picks the Java method by name and signature and has to match the
                // Register attribute.
                var __rm = _members.StaticMethods.InvokeObjectMethod("createDeepLinkIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                // Wraps the returned Intent as a managed object and takes over its local
                // reference. A null Java result gives null, so callers should check before
                // starting it.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deepLink);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']/method[@name='createOpenUrlIntent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("createOpenUrlIntent", "(Ljava/lang/String;)Landroid/content/Intent;", "")]
        public static unsafe global::Android.Content.Intent CreateOpenUrlIntent(string url)
        {
            IntPtr native_url = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_url);
                var __rm = _members.StaticMethods.InvokeObjectMethod("createOpenUrlIntent.(Ljava/lang/String;)Landroid/content/Intent;", __args);
                // Same conversion as CreateDeepLinkIntent; only the Java method differs.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_url);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']/method[@name='openDeepLink' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("openDeepLink", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public static unsafe void OpenDeepLink(global::Android.Content.Context context, string deepLink)
        {
            // Only the string needs a new reference. The context's handle belongs to its wrapper
            // and must not be deleted here.
            IntPtr native_deepLink = JNIEnv.NewString(deepLink);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null context is sent as a Java null rather than rejected.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(native_deepLink);
                // Void call: nothing comes back, and a Java exception surfaces as a managed
                // exception after the finally block frees the string.
                _members.StaticMethods.InvokeVoidMethod("openDeepLink.(Landroid/content/Context;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_deepLink);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='SystemUtils']/method[@name='openURL' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("openURL", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public static unsafe void OpenURL(global::Android.Content.Context context, string url)
        {
            IntPtr native_url = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // The context goes in slot 0 and the URL in slot 1, matching the Java signature's
                // parameter order.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(native_url);
                _members.StaticMethods.InvokeVoidMethod("openURL.(Landroid/content/Context;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_url);
            }
        }

    }
}
