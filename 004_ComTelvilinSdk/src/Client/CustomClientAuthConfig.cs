/*
 * Binds a Java configuration class that holds a base URL. The constructor creates the Java object
 * from a URL string, and reading BaseURL calls Java's getBaseURL virtually. The cached delegate
 * from GetGetBaseURLHandler lets Java reach a managed override of BaseURL through n_GetBaseURL.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client
{
    [Register ("com/telvilin/sdk/client/CustomClientAuthConfig", DoNotGenerateAcw = true)]
    public class CustomClientAuthConfig : Java.Lang.Object
    {
        /// <summary>
        /// Cached delegate for the getBaseURL callback, built on first request and reused after
        /// that.
        /// </summary>
        static Delegate cb_getBaseURL;

        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/CustomClientAuthConfig", typeof (CustomClientAuthConfig));

        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        public override JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        protected override Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        protected CustomClientAuthConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe CustomClientAuthConfig (string baseURL) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this peer wraps an existing Java object, so no new Java
            // object is made.
            if (Handle != IntPtr.Zero)
                return;

            // The URL string's local reference is deleted in finally, after the Java constructor
            // has run.
            var native_baseURL = JNIEnv.NewString (baseURL);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_baseURL);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_baseURL);
            }
        }

        static Delegate GetGetBaseURLHandler ()
        {
            // Created only once; later requests return the same delegate. CreateDelegate wraps
            // n_GetBaseURL so that exceptions thrown in managed code are marshaled back to Java.
            if (cb_getBaseURL == null)
                cb_getBaseURL = JNINativeWrapper.CreateDelegate ((Delegate) new Func<IntPtr, IntPtr, IntPtr> (n_GetBaseURL));
            return cb_getBaseURL;
        }

        static IntPtr n_GetBaseURL (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference to this belongs to Java, so the wrapper
            // must not delete it.
            var __this = GetObject<CustomClientAuthConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a subclass override runs, and returns a new Java
            // string local reference for Java to own.
            return JNIEnv.NewString (__this.BaseURL);
        }

        // getBaseURL method returns Java.String, change to C# type
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        public virtual unsafe string BaseURL
        {
            // InvokeVirtualObjectMethod dispatches virtually on the Java object. GetString then
            // copies the result and frees its local reference.
            [Register("getBaseURL", "()Ljava/lang/String;", "GetGetBaseURLHandler")]
            get => JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseURL.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);    
        }
    }
}
