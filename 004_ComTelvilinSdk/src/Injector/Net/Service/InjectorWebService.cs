/*
 * Wraps a Java service class that extends BaseService and implements IInjectorWebService. Its one
 * member of its own, Instance, calls the Java static getInstance and wraps the result, and
 * everything else comes from the base class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Service
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.service']/class[@name='InjectorWebService']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/net/service/InjectorWebService", DoNotGenerateAcw = true)]
    public class InjectorWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Injector.Net.Service.IInjectorWebService
    {
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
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

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// passed reference.
        /// </summary>
        protected InjectorWebService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.service']/class[@name='InjectorWebService']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Service.IInjectorWebService Instance
        {
            [global::Android.Runtime.Register("getInstance", "()Lcom/telvilin/sdk/injector/net/service/IInjectorWebService;", "GetGetInstanceHandler")]
            get
            {
                const string __id = "getInstance.()Lcom/telvilin/sdk/injector/net/service/IInjectorWebService;";
                // Each read makes a fresh JNI call. The result is wrapped as the interface type
                // and takes over the local reference, so callers get whatever Java object
                // getInstance returns, which is not necessarily a managed InjectorWebService.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Service.IInjectorWebService>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI ids for this class are looked up by this name and the signature strings above.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/injector/net/service/InjectorWebService", typeof(InjectorWebService));
    }
}
