/*
 * Binds the Java class TrackSeekAspect so managed code can create it and report seek-bar progress
 * to its trackProgressChanged method. Construction creates the Java peer through the static
 * _members. TrackProgressChanged converts the bar, the progress and the fromUser flag into JNI
 * arguments and calls Java. SeekParams holds the string keys for the progress and fromUser values.
 * No connector is registered, so Java cannot call back into managed overrides of this sealed type.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Android.Content;
using Android.Widget;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackSeekAspect", DoNotGenerateAcw=true)]
    public sealed class TrackSeekAspect : BaseViewAspect
    {
        /// <summary>
        /// The label text for this aspect, registered to the Java field LABEL.
        /// </summary>
        [Register("LABEL")]
        public new const string Label = "seekbar.slide";

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer decides who owns the
        /// reference.
        /// </summary>
        internal TrackSeekAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackSeekAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already has a handle needs no new Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The Java constructor runs only after SetHandle, so the managed peer is registered
            // before any Java code executes.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Java's ordinary virtual lookup selects the target. A null seekBar becomes a Java null,
        /// and progress and fromUser travel as a JNI int and boolean, so a call with 40 and false
        /// reaches Java as exactly those values.
        /// </summary>
        [Register ("trackProgressChanged", "(Landroid/widget/SeekBar;IZ)V", "")]
        public unsafe void TrackProgressChanged (SeekBar seekBar, int progress, bool fromUser)
        {
            const string __id = "trackProgressChanged.(Landroid/widget/SeekBar;IZ)V";
            // Three stack slots are used, in descriptor order: SeekBar, int, boolean.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue ((seekBar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) seekBar).Handle);
            __args [1] = new JniArgumentValue (progress);
            __args [2] = new JniArgumentValue (fromUser);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }


        /*
         * 	Object represents all fields of the compound params for this target.
         */
        [Register("com/telvilin/sdk/event/aspect/TrackSeekAspect$SeekParams", DoNotGenerateAcw = true)]
        public abstract class SeekParams : global::Java.Lang.Object {
            /// <summary>
            /// The keys progress and fromUser correspond to the second and third arguments of
            /// TrackProgressChanged.
            /// </summary>
            [Register ("PROGRESS")]
            public const string Progress = "progress";
            
            [Register ("FROM_USER")]
            public const string FromUser = "fromUser";

            internal SeekParams ()
            {
            }
        }

        /// <summary>
        /// This alias binds the same Java class as SeekParams; being abstract with a private
        /// constructor, it only exposes the inherited constants.
        /// </summary>
        [System.Obsolete("Use the 'SeekParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackSeekAspect$SeekParams", DoNotGenerateAcw=true)]
        public abstract class SeekParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackSeekAspect.SeekParams {
            SeekParamsConsts ()
            {
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Holds the Java class and the cached method IDs for this type.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackSeekAspect", typeof (TrackSeekAspect));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the Java class and managed type the runtime compares against when choosing between
        /// virtual and non-virtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

    }

}
