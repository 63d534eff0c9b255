/*
 * Binds the Java class TrackSpinnerAspect so managed code can create it and report spinner item
 * selections to its trackItemSelected method. The default constructor makes the Java peer.
 * TrackItemSelected converts the adapter view, the item view, the position and the row id into
 * four JNI arguments and calls Java through the static _members. SpinnerParams defines the three
 * string keys for item id, selected item and item position. No connector is registered, so calls
 * run only from managed code into Java.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Android.Views;
using Android.Content;
using Android.Widget;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Aspect
{
    [Register ("com/telvilin/sdk/event/aspect/TrackSpinnerAspect", DoNotGenerateAcw=true)]
    public sealed class TrackSpinnerAspect : BaseViewAspect
    {
        /// <summary>
        /// This label is registered to the Java field LABEL.
        /// </summary>
        [Register("LABEL")]
        public new const string Label = "spinner.click";

        /// <summary>
        /// The runtime uses this to wrap an existing Java instance without creating a new one.
        /// </summary>
        internal TrackSpinnerAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackSpinnerAspect(): base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The guard stops a second Java object from being made when a handle is already set.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the runtime type, takes ownership of its local
            // reference, then invokes the Java constructor.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Either view may be null and is then passed as a Java null. The position travels as a
        /// 32-bit JNI int and the id as a 64-bit long, so an id above the int range such as
        /// 5000000000 still arrives intact.
        /// </summary>
        [Register ("trackItemSelected", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "")]
        public unsafe void TrackItemSelected (AdapterView adapterView, View view, int position, long id)
        {
            const string __id = "trackItemSelected.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V";
            // Four slots are used in descriptor order: AdapterView, View, int, long.
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args [0] = new JniArgumentValue ((adapterView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adapterView).Handle);
            __args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
            __args [2] = new JniArgumentValue (position);
            __args [3] = new JniArgumentValue (id);
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        }

        /*
         * 	Object represents all fields of the compound params for this target.
         */
        [Register ("com/telvilin/sdk/event/aspect/TrackSpinnerAspect$SpinnerParams", DoNotGenerateAcw=true)]
        public abstract class SpinnerParams : global::Java.Lang.Object {
            /// <summary>
            /// These three keys name the values carried by a selection: item_id, selectedItem and
            /// item_position.
            /// </summary>
            [Register ("ITEM_ID")]
            public const string ItemId = "item_id";
            
            [Register ("SELECTED_ITEM")]
            public const string SelectedItem = "selectedItem";
			
            [Register ("ITEM_POSITION")]
            public const string ItemPosition = "item_position";

            internal SpinnerParams ()
            {
            }
        }

        /// <summary>
        /// This obsolete alias shares the Java class of SpinnerParams; it has a private constructor
        /// and is abstract, so it is used only to reach the constants.
        /// </summary>
        [Obsolete ("Use the 'SpinnerParams' type. This type will be removed in a future release.")]
        [Register ("com/telvilin/sdk/event/aspect/TrackSpinnerAspect$SpinnerParams", DoNotGenerateAcw=true)]
        public abstract class SpinnerParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackSpinnerAspect.SpinnerParams {
            SpinnerParamsConsts ()
            {
            }
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// This caches the Java class and method IDs used by construction and TrackItemSelected.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackSpinnerAspect", typeof (TrackSpinnerAspect));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Gives the Java class the runtime checks when it decides how to dispatch calls on this
        /// peer.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
    }

}
