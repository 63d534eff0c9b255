/*
 * Binds the Java class TrackScrollAspect with nothing but construction and JNI lookup members. It
 * declares no constants and no tracking methods, so its other members come from BaseViewAspect.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackScrollAspect", DoNotGenerateAcw=true)]
    public sealed class TrackScrollAspect : BaseViewAspect
    {

        internal TrackScrollAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackScrollAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An already attached handle means the Java side exists, so nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for GetType(), takes over its reference, then runs its
            // constructor.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// This caches the Java class and method IDs that construction and class_ref rely on.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackScrollAspect", typeof (TrackScrollAspect));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }

}
