/*
 * Declares a service interface for JNI and an invoker that lets any Java object implementing it be
 * used from managed code. The interface adds no members of its own. The invoker checks the Java
 * type before wrapping, holds a global reference to the object's concrete Java class while it
 * lives, and frees that reference on dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Service
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.net.service']/interface[@name='IInjectorWebService']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/net/service/IInjectorWebService", DoNotGenerateAcw = true)]
    public interface IInjectorWebService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService
    {
    }

    [global::Android.Runtime.Register("com/telvilin/sdk/injector/net/service/IInjectorWebService", DoNotGenerateAcw = true)]
    internal class IInjectorWebServiceInvoker : global::Java.Lang.Object, IInjectorWebService
    {
        /// <summary>
        /// Global reference to the wrapped object's own Java class; set in the constructor,
        /// reported by ThresholdClass and deleted in Dispose.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IInjectorWebService GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IInjectorWebService>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle of the wrong Java type fails with
        /// InvalidCastException naming both classes instead of producing a wrapper.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.telvilin.sdk.injector.net.service.IInjectorWebService"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The field is zeroed after the delete so that a second Dispose does not delete the
            // same global reference again.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IInjectorWebServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is promoted to a global one so it
            // stays valid after this constructor returns; the local is deleted straight away.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        internal static readonly JniPeerMembers _members = new JniPeerMembers("com/telvilin/sdk/injector/net/service/IInjectorWebService", typeof(IInjectorWebServiceInvoker));
    }
}
