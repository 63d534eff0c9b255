/*
 * Declares string constants inside nested Java-peer classes and binds the Java class
 * AddedToCartEvent as a managed wrapper. Each AddedToCartEvent constructor turns its strings into
 * JNI local references and packs every argument into a stack array that follows the registered JNI
 * signature. The shared _members cache then allocates the Java object, the wrapper takes its
 * handle, the Java constructor runs, and the string references are freed. The setters follow one
 * pattern: marshal a single argument, call the Java method by name and signature through _members,
 * then release any temporary reference.
 */
using Java.Interop;
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Event
{
    public partial class EventModel_Constants : Java.Lang.Object
    {
        public partial class EventLabel
        {
            /// <summary>
            /// Because the value is const, the compiler copies it into every calling assembly, so a
            /// changed value only takes effect once those callers are rebuilt.
            /// </summary>
            public const string SCREEN_VIEWED = "screen.viewed";
        }
        public partial class EventAction
        {
            public const string KEY_VALUE = "value";
        }
    }
}

namespace Com.Telvilin.Sdk.Event.Model
{
    public partial class PushEvent_Constants : Java.Lang.Object
    {
        public partial class Fields
        {
            /// <summary>
            /// These are const strings as well, so each value is inlined where it is used, and
            /// callers must be recompiled after any change.
            /// </summary>
            public const string FIELD_MESSAGE_ID = "messageId";
            public const string FIELD_CAMPAIGN_HASH = "campaignHash";
            public const string FIELD_CLICK_URL = "clickUrl";
            public const string FIELD_IMAGE_URL = "imageUrl";
            public const string FIELD_PUSH_ATTRIBUTES = "pushAttributes";
            public const string FIELD_TEMPLATE_ID = "templateId";
            public const string FIELD_TEXT = "text";
            public const string FIELD_TITLE = "title";
            public const string FIELD_URL = "url";
        }
    }
}

namespace Com.Telvilin.Sdk.Event.Model.Products
{
    public partial class BasketProductEvent_Constants : Java.Lang.Object, IJavaObject
    {
        public partial class Fields
        {
            public const string FIELD_STATE = "state";
        }
    }
}

namespace Com.Telvilin.Sdk.Event.Model.Products.Cart
{
    public partial class CartEvent_Constants : Java.Lang.Object, IJavaObject
    {
        public partial class Fields
        {
            public const string FIELD_VALUE = "value";
        }
    }

    /// <summary>
    /// Kotlin nullability issues for:
    /// void SetCategories (System.Collections.IList p0)
    /// void SetCategory (string p0)
    /// void SetDiscountedPrice (UnitPrice p0)
    /// void SetName (string p0)
    /// void SetOffline (bool p0)
    /// void SetProducer (string p0)
    /// void SetRegularPrice (UnitPrice p0)
    /// void SetUrl (string p0)
    /// </summary>
    [Register("com/telvilin/sdk/event/model/products/cart/AddedToCartEvent", DoNotGenerateAcw = true)]
    public sealed class AddedToCartEvent : CartEvent
    {
        /// <summary>
        /// Caches JNI method and constructor IDs for the Java class named here, keyed by name plus
        /// signature. Every JNI call in this class goes through it, so this class path must match
        /// the Register attribute.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/model/products/cart/AddedToCartEvent", typeof(AddedToCartEvent));

        /// <summary>
        /// Raw handle of the Java class reference held by _members.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Together with ThresholdType, tells the base binding code which Java class and managed
        /// type this wrapper level stands for.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or leaves it with the caller.
        /// </summary>
        internal AddedToCartEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;I)V", "")]
        public unsafe AddedToCartEvent(string label, string sku, Com.Telvilin.Sdk.Event.Model.Model.UnitPrice finalPrice, int quantity)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already attached to this wrapper, so the
            // constructor must not allocate a second one.
            if (Handle != IntPtr.Zero)
                return;

            // Must match the Register attribute exactly: two Strings, a UnitPrice and an int (I),
            // returning void (V). The four argument slots below follow that order.
            const string signature = "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;I)V";
            // Local references created here are released in finally, even if construction throws.
            IntPtr nativeLabel = JNIEnv.NewString(label);
            IntPtr nativeSku = JNIEnv.NewString(sku);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeLabel);
                args[1] = new JniArgumentValue(nativeSku);
                // A null price reaches Java as null.
                args[2] = new JniArgumentValue(finalPrice == null ? IntPtr.Zero : finalPrice.Handle);
                args[3] = new JniArgumentValue(quantity);
                // StartCreateInstance allocates the Java object and returns a local reference.
                // SetHandle with TransferLocalRef hands that reference to this wrapper, which is
                // why finally does not delete it. The handle is set before FinishCreateInstance
                // runs the Java constructor, so the wrapper is already bound to the new object
                // during that call.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
                JNIEnv.DeleteLocalRef(nativeSku);
            }
        }

        /// <summary>
        /// Works like the four-argument constructor but passes TrackerParams as a fifth argument.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;ILcom/telvilin/sdk/event/TrackerParams;)V", "")]
        public unsafe AddedToCartEvent(string label, string sku, Com.Telvilin.Sdk.Event.Model.Model.UnitPrice finalPrice, int quantity, TrackerParams @params)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;ILcom/telvilin/sdk/event/TrackerParams;)V";
            IntPtr nativeLabel = JNIEnv.NewString(label);
            IntPtr nativeSku = JNIEnv.NewString(sku);
            try
            {
                // Five slots for five signature parameters; args[4] carries the TrackerParams
                // handle, or Java null when @params is null.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(nativeLabel);
                args[1] = new JniArgumentValue(nativeSku);
                args[2] = new JniArgumentValue(finalPrice == null ? IntPtr.Zero : finalPrice.Handle);
                args[3] = new JniArgumentValue(quantity);
                args[4] = new JniArgumentValue(@params == null ? IntPtr.Zero : @params.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLabel);
                JNIEnv.DeleteLocalRef(nativeSku);
            }
        }

        /// <summary>
        /// Each setter marshals its one argument, calls the Java method by name and signature
        /// through _members, and afterwards frees any temporary local reference it created.
        /// </summary>
        [Register("setCategories", "(Ljava/util/List;)V", "")]
        public unsafe void SetCategories(System.Collections.IList p0)
        {
            // Produces a local JNI reference to a java.util.List for p0; finally deletes it once
            // the call returns.
            IntPtr nativeList = JavaList.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeList);
                // InvokeAbstractVoidMethod uses virtual dispatch, so the implementation of the
                // object's runtime Java class runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod("setCategories.(Ljava/util/List;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeList);
            }
        }

        [Register("setCategory", "(Ljava/lang/String;)V", "")]
        public override unsafe void SetCategory(string p0)
        {
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setCategory.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("setDiscountedPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "")]
        public override unsafe void SetDiscountedPrice(Com.Telvilin.Sdk.Event.Model.Model.UnitPrice p0)
        {
            // UnitPrice is already a Java peer, so its existing handle is passed and there is no
            // temporary reference to free; null becomes Java null.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setDiscountedPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, args);
        }

        [Register("setName", "(Ljava/lang/String;)V", "")]
        public override unsafe void SetName(string p0)
        {
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setName.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("setOffline", "(Z)V", "")]
        public override unsafe void SetOffline(bool p0)
        {
            // The bool is passed by value as a JNI boolean (Z), so no reference needs freeing.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setOffline.(Z)V", this, args);
        }

        [Register("setProducer", "(Ljava/lang/String;)V", "")]
        public override unsafe void SetProducer(string p0)
        {
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setProducer.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [Register("setRegularPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "")]
        public override unsafe void SetRegularPrice(Com.Telvilin.Sdk.Event.Model.Model.UnitPrice p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setRegularPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, args);
        }

        [Register("setUrl", "(Ljava/lang/String;)V", "")]
        public override unsafe void SetUrl(string p0)
        {
            IntPtr nativeValue = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setUrl.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }
    }
}
