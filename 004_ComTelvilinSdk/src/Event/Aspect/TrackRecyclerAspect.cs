/*
 * Binds the Java class TrackRecyclerAspect, exposing only constants, constructors and the JNI
 * plumbing, with no tracking method of its own. RecyclerLabel holds the text onBindViewHolder, and
 * RecyclerParams holds the position key; both are registered to Java fields. The shared _members
 * supplies the Java class that construction and class_ref use.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackRecyclerAspect", DoNotGenerateAcw=true)]
    public sealed class TrackRecyclerAspect : BaseViewAspect
    {
        /// <summary>
        /// This is registered to the Java static field RECYCLER_LABEL.
        /// </summary>
        [Register("RECYCLER_LABEL")]
        public new const string RecyclerLabel = "onBindViewHolder";

        /// <summary>
        /// The runtime calls this to wrap a Java instance that already exists.
        /// </summary>
        internal TrackRecyclerAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackRecyclerAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returning early when a handle exists keeps one Java object per managed peer.
            if (Handle != IntPtr.Zero)
                return;

            // A subclass's own Java type is created because GetType() is used; SetHandle must come
            // before FinishCreateInstance.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /* 
         * Object represents all fields of the data params for this target.
         */
        [Register ("com/telvilin/sdk/event/aspect/TrackRecyclerAspect$RecyclerParams", DoNotGenerateAcw=true)]
        public abstract class RecyclerParams : global::Java.Lang.Object {
            /// <summary>
            /// This key, named position, is registered as the Java field RECYCLER_POSITION.
            /// </summary>
            [Register ("RECYCLER_POSITION")]
            public const string RecyclerPosition = "position";

            internal RecyclerParams ()
            {
            }
        }

        /// <summary>
        /// This obsolete alias shares the Java class of RecyclerParams and cannot be instantiated
        /// or subclassed.
        /// </summary>
        [Obsolete("Use the 'RecyclerParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackRecyclerAspect$RecyclerParams", DoNotGenerateAcw=true)]
        public abstract class RecyclerParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackRecyclerAspect.RecyclerParams {
            RecyclerParamsConsts ()
            {
            }
        }

        /// <summary>
        /// Returns the JNI class handle held by _members, which is the same for every instance.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackRecyclerAspect", typeof (TrackRecyclerAspect));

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
