/*
 * Binds the Java class TrackRatingAspect so managed code can create it and forward rating-bar
 * changes to its trackRatingChanged method. The default constructor creates the Java peer.
 * TrackRatingChanged converts the bar, the rating and the fromUser flag into JNI arguments and
 * calls through the static _members lookup. RatingParams holds the string keys for those two
 * values. The Register attribute names no connector, so calls only flow from managed code into
 * Java.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Content;
using Android.Widget;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackRatingAspect", DoNotGenerateAcw=true)]
    public sealed class TrackRatingAspect : BaseViewAspect
    {
        /// <summary>
        /// The label text for this aspect, registered to the Java static field LABEL.
        /// </summary>
        [Register("LABEL")]
        public new const string Label = "ratingbar.select";

        /// <summary>
        /// This wraps an existing Java object; because it is internal, only this assembly and the
        /// runtime make peers this way.
        /// </summary>
        internal TrackRatingAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackRatingAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when a handle is already attached, so one managed object never
            // creates a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is allocated for GetType(), its handle is taken over, and only then
            // does the Java constructor run.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Java's normal virtual lookup picks the implementation. A null ratingBar becomes a Java
        /// null. The rating and fromUser values pass as a JNI float and boolean, so 3.5f and true
        /// arrive unchanged.
        /// </summary>
        [Register ("trackRatingChanged", "(Landroid/widget/RatingBar;FZ)V", "")]
        public unsafe void TrackRatingChanged (RatingBar ratingBar, float rating, bool fromUser)
        {
            const string __id = "trackRatingChanged.(Landroid/widget/RatingBar;FZ)V";
            // There are three slots in descriptor order: RatingBar, float, boolean.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue ((ratingBar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ratingBar).Handle);
            __args [1] = new JniArgumentValue (rating);
            __args [2] = new JniArgumentValue (fromUser);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /*
         * 	Object represents all fields of the compound params for this target.
         */
        [Register ("com/telvilin/sdk/event/aspect/TrackRatingAspect$RatingParams", DoNotGenerateAcw=true)]
        public abstract class RatingParams : global::Java.Lang.Object {
            /// <summary>
            /// FROM_USER and RATING are keys named fromUser and rating, matching the last two
            /// arguments of TrackRatingChanged.
            /// </summary>
            [Register ("FROM_USER")]
            public const string FromUser = "fromUser";
            
            [Register ("RATING")]
            public const string Rating = "rating";

            internal RatingParams ()
            {
            }
        }

        /// <summary>
        /// This alias binds the same Java class; its private constructor means it serves only for
        /// name access to the inherited constants.
        /// </summary>
        [Obsolete("Use the 'RatingParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackRatingAspect$RatingParams", DoNotGenerateAcw=true)]
        public abstract class RatingParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackRatingAspect.RatingParams {
            RatingParamsConsts ()
            {
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// This is the shared cache of the Java class and method IDs that every call in this type
        /// uses.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackRatingAspect", typeof (TrackRatingAspect));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Names the Java class and managed type the runtime checks when it chooses how to dispatch
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }

}
