/*
 * Binds the Java class TrackTimeAspect so managed code can create it and report time-picker
 * changes to its trackTimeChanged method. The default constructor makes the Java peer through the
 * static _members. TrackTimeChanged converts the picker and the two time fields into JNI arguments
 * and calls Java. TimeParams defines the hour and minute keys matching those fields. No connector
 * is registered, so this sealed type only calls out to Java.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Android.Content;
using Android.Widget;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackTimeAspect", DoNotGenerateAcw=true)]
    public sealed class TrackTimeAspect : BaseViewAspect
    {

        /// <summary>
        /// This label is registered to the Java field LABEL.
        /// </summary>
        [Register("LABEL")]
        public new const string Label = "timepicker.select";

        /// <summary>
        /// Wraps an already existing Java object; it is internal, so only this assembly and the
        /// runtime use it.
        /// </summary>
        internal TrackTimeAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackTimeAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returning when a handle exists keeps the managed peer bound to a single Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Allocation, handle registration and the Java constructor must happen in this order
            // so the peer is known before Java code runs.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Java's virtual lookup picks the implementation. A null timePicker becomes a Java null.
        /// hourOfDay and minute pass as two separate JNI ints with no range check here, so 14:05
        /// arrives as 14 and 5.
        /// </summary>
        [Register ("trackTimeChanged", "(Landroid/widget/TimePicker;II)V", "")]
        public unsafe void TrackTimeChanged (TimePicker timePicker, int hourOfDay, int minute)
        {
            const string __id = "trackTimeChanged.(Landroid/widget/TimePicker;II)V";
            // Three stack slots are used, in descriptor order: TimePicker, int, int.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args [0] = new JniArgumentValue ((timePicker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timePicker).Handle);
            __args [1] = new JniArgumentValue (hourOfDay);
            __args [2] = new JniArgumentValue (minute);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /*
         * 	Object represents all fields of the compound params for this target.
         */
        [Register ("com/telvilin/sdk/event/aspect/TrackTimeAspect$TimeParams", DoNotGenerateAcw=true)]
        public abstract class TimeParams : global::Java.Lang.Object {
            /// <summary>
            /// The keys hour and minute correspond to the two int arguments of TrackTimeChanged.
            /// </summary>
            [Register ("HOUR")]
            public const string Hour = "hour";
            
            [Register ("MINUTE")]
            public const string Minute = "minute";

            internal TimeParams ()
            {
            }
        }

        /// <summary>
        /// This alias for TimeParams binds the same Java class and cannot be instantiated or
        /// subclassed.
        /// </summary>
        [Obsolete("Use the 'TimeParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackTimeAspect$TimeParams", DoNotGenerateAcw=true)]
        public abstract class TimeParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackTimeAspect.TimeParams {
            TimeParamsConsts ()
            {
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Holds this type's Java class and cached method IDs.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackTimeAspect", typeof (TrackTimeAspect));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the Java class and managed type the runtime compares against when choosing between
        /// virtual and non-virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }

}
