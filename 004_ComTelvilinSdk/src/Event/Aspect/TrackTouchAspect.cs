/*
 * Binds the Java class TrackTouchAspect so managed code can create it and forward touch events to
 * its trackTouch method. The default constructor creates the Java peer. TrackTouch turns the view
 * and the motion event into JNI handles and calls Java through the static _members. Unlike the
 * sibling aspects, it declares no label or parameter keys.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Android.Graphics.Drawables;
using Android.Views;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackTouchAspect", DoNotGenerateAcw=true)]
    public sealed class TrackTouchAspect : BaseViewAspect
    {
        /// <summary>
        /// The runtime calls this to wrap an existing Java object.
        /// </summary>
        internal TrackTouchAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackTouchAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already attached.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for GetType(), takes over its reference, then runs the Java
            // constructor.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Either argument may be null and is then sent as a Java null; Java's normal virtual
        /// lookup chooses the implementation of trackTouch.
        /// </summary>
        [Register ("trackTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)V", "")]
        public unsafe void TrackTouch (global::Android.Views.View view, global::Android.Views.MotionEvent motionEvent)
        {
            const string __id = "trackTouch.(Landroid/view/View;Landroid/view/MotionEvent;)V";
            // Two slots are used, in descriptor order: View, then MotionEvent.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
            __args [1] = new JniArgumentValue ((motionEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) motionEvent).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// This caches the Java class and method IDs that TrackTouch and the constructor use.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackTouchAspect", typeof (TrackTouchAspect));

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
