/*
 * Binds three Java event classes, ClickedPushEvent, ViewedPushEvent and AddedToFavoritesEvent, as
 * managed wrappers that derive from Event. Each class has its own static _members cache tied to
 * its Java class name. Each also has one constructor that wraps an existing Java reference and two
 * that create a new Java object from a label, one of them also taking TrackerParams. Creation runs
 * in a fixed order: convert the label to a JNI string, allocate the Java instance, attach its
 * handle to the wrapper, run the Java constructor, then delete the string reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Model.Push
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java class rather than generating a Java
    /// wrapper class for it; unlike AddedToFavoritesEvent, this class is not sealed.
    /// </summary>
    [Register("com/telvilin/sdk/event/model/push/ClickedPushEvent", DoNotGenerateAcw = true)]
    public class ClickedPushEvent : Event
    {
        /// <summary>
        /// JNI ID cache for the Java class named here; every constructor in this class resolves its
        /// signature through it.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/model/push/ClickedPushEvent", typeof(ClickedPushEvent));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType report this wrapper level's Java class and managed type
        /// to the base binding code.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Protected, so subclasses can also wrap an existing Java reference; transfer decides
        /// whether the wrapper takes over that reference.
        /// </summary>
        protected ClickedPushEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ClickedPushEvent(string label) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java instance is attached, so no new Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            // JNI signature with one String parameter and a void return; it must match the
            // Register attribute.
            const string signature = "(Ljava/lang/String;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeLabel);
                // Order matters: allocate the Java object, bind its local reference to this
                // wrapper, then run the Java constructor with the wrapper already bound.
                // TransferLocalRef gives the wrapper ownership, so only the label reference is
                // deleted below.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Runs even if construction throws, so the label's local reference never outlives
                // the constructor.
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V", "")]
        public unsafe ClickedPushEvent(string label, TrackerParams @params) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                // Two slots, matching the two parameters in the signature: label first, then
                // params.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeLabel);
                args[1] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }
    }

    /// <summary>
    /// Same structure as ClickedPushEvent but bound to a different Java class; its own _members
    /// cache keeps each class's member lookups separate.
    /// </summary>
    [Register("com/telvilin/sdk/event/model/push/ViewedPushEvent", DoNotGenerateAcw = true)]
    public class ViewedPushEvent : Event
    {
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/model/push/ViewedPushEvent", typeof(ViewedPushEvent));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Protected wrapping constructor, so subclasses can wrap an existing Java reference.
        /// </summary>
        protected ViewedPushEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ViewedPushEvent(string label) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeLabel);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V", "")]
        public unsafe ViewedPushEvent(string label, TrackerParams @params) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips allocation when the wrapper already has a Java instance attached.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeLabel);
                args[1] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                // Allocate, bind the handle and take ownership of the local reference, then run
                // the Java constructor.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }
    }
}

namespace Com.Telvilin.Sdk.Event.Model.Products
{
    /// <summary>
    /// Sealed binding, so its wrapping constructor is internal rather than protected.
    /// </summary>
    [Register("com/telvilin/sdk/event/model/products/AddedToFavoritesEvent", DoNotGenerateAcw = true)]
    public sealed class AddedToFavoritesEvent : Event
    {
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/model/products/AddedToFavoritesEvent", typeof(AddedToFavoritesEvent));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer controls who owns javaReference.
        /// </summary>
        internal AddedToFavoritesEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe AddedToFavoritesEvent(string label) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeLabel);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V", "")]
        public unsafe AddedToFavoritesEvent(string label, TrackerParams @params) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;Lcom/telvilin/sdk/event/TrackerParams;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeLabel);
                // Null TrackerParams are passed to Java as null.
                args[1] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Frees only the label reference; the instance reference now belongs to this
                // wrapper.
                JNIEnv.DeleteLocalRef(nativeLabel);
            }
        }
    }
}
