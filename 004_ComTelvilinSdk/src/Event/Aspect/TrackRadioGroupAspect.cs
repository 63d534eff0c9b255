/*
 * Binds the Java class com/telvilin/sdk/event/aspect/TrackRadioGroupAspect so managed code can
 * create it and pass radio-group check changes to it. The default constructor creates the Java
 * peer. TrackRadioGroupCheckedChanged packs its arguments into JNI values and calls the Java
 * method. When a managed subclass overrides that method, Java calls back through the delegate
 * cached by the handler method into n_TrackRadioGroupCheckedChanged, which wraps the raw handles
 * and calls the override. Every JNI lookup goes through the shared static _members, and
 * CompoundParams holds the key for the checked radio id.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Android.Widget;
using Android.Graphics.Drawables;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper class is produced for this type; it binds the
    /// existing Java class named here.
    /// </summary>
    [Register ("com/telvilin/sdk/event/aspect/TrackRadioGroupAspect", DoNotGenerateAcw=true)]
    public class TrackRadioGroupAspect : BaseViewAspect
    {

        [Register("LABEL")]
        public new const string Label = "radiogroup.check";

        /// <summary>
        /// The runtime uses this to wrap a Java object that already exists; transfer says whether
        /// this peer takes over the JNI reference.
        /// </summary>
        protected TrackRadioGroupAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackRadioGroupAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a peer is already attached, for example during runtime
            // activation, so a second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed instead of this class so that a managed subclass gets its own
            // Java type created; the Java constructor runs only in FinishCreateInstance, after
            // SetHandle has registered the peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef hands the local reference to this object, which keeps its own
            // reference and releases the local one.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// A null radioGroup becomes a Java null, and checkedId passes as a JNI int unchanged.
        /// Because the method is virtual, InvokeVirtualVoidMethod uses a non-virtual Java call when
        /// this is a managed subclass, so the Java body runs instead of re-entering the managed
        /// override.
        /// </summary>
        [Register("trackRadioGroupCheckedChanged", "(Landroid/widget/RadioGroup;I)V", "GetTrackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_IHandler")]
        public virtual unsafe void TrackRadioGroupCheckedChanged(RadioGroup radioGroup, int checkedId)
        {
            const string __id = "trackRadioGroupCheckedChanged.(Landroid/widget/RadioGroup;I)V";
            // The arguments live on the stack for this call only, and their order must match the
            // descriptor: RadioGroup first, then int.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args [0] = new JniArgumentValue ((radioGroup == null) ? IntPtr.Zero : ((global::Java.Lang.Object) radioGroup).Handle);
            __args [1] = new JniArgumentValue (checkedId);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// The delegate is created once on first request and reused by every later registration.
        /// </summary>
        static Delegate cb_trackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I;
#pragma warning disable 0169
        /// <summary>
        /// This is the handler named in the Register attribute; it supplies the delegate that Java
        /// calls when the method is overridden in managed code.
        /// </summary>
        static Delegate GetTrackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_IHandler ()
        {
            if (cb_trackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I == null)
                cb_trackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_TrackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I);
            return cb_trackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I;
        }

        /// <summary>
        /// This is the entry point from Java. It resolves the peers for native__this and the
        /// RadioGroup handle without taking ownership of either reference, then dispatches
        /// virtually to reach any override.
        /// </summary>
        static void n_TrackRadioGroupCheckedChanged_Landroid_widget_RadioGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_radioGroup, int checkedId)
        {
            var __this = global::Java.Lang.Object.GetObject<TrackRadioGroupAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var radioGroup = global::Java.Lang.Object.GetObject<global::Android.Widget.RadioGroup> (native_radioGroup, JniHandleOwnership.DoNotTransfer);
            __this.TrackRadioGroupCheckedChanged (radioGroup, checkedId);
        }
#pragma warning restore 0169

        /*
         * 	Object represents all fields of the compound params for this target.
         */
        [global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackRadioGroupAspect$CompoundParams", DoNotGenerateAcw=true)]
        public abstract class CompoundParams : global::Java.Lang.Object {
            /// <summary>
            /// This string key names the checked radio id, and Register maps it to the Java field
            /// CHECKED_RADIO.
            /// </summary>
            [Register ("CHECKED_RADIO")]
            public const string CheckedRadio = "checked_radio_id";

            /// <summary>
            /// Being abstract with an internal constructor, the type cannot be created or
            /// subclassed outside this assembly, so it only holds constants.
            /// </summary>
            internal CompoundParams ()
            {
            }
        }

        /// <summary>
        /// This type binds the same Java class and derives from CompoundParams, so
        /// CompoundParamsConsts.CheckedRadio resolves to the same constant; its private constructor
        /// blocks any subclass.
        /// </summary>
        [Obsolete("Use the 'CompoundParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackRadioGroupAspect$CompoundParams", DoNotGenerateAcw=true)]
        public abstract class CompoundParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackRadioGroupAspect.CompoundParams {
            CompoundParamsConsts ()
            {
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
		
        /// <summary>
        /// This caches the Java class and the method IDs for this type; the constructor and
        /// TrackRadioGroupCheckedChanged look up their descriptors here.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackRadioGroupAspect", typeof (TrackRadioGroupAspect));
		
        /// <summary>
        /// Returning this type's members makes base-class calls on this instance resolve against
        /// this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and managed type that the runtime
        /// compares against when it chooses between virtual and non-virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }

}
