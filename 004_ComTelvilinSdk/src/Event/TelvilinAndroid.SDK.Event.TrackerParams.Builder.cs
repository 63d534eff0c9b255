/*
 * Exposes a Java parameter builder, and the parameter object it produces, to managed code by
 * forwarding every call across JNI. A caller constructs a Builder, chains Add calls that each
 * store one key with a typed value on the Java side, then calls Build to get a TrackerParams
 * wrapper. Each Add overload turns its key, and any string or array value, into JNI local
 * references. It then invokes the Java method by its exact descriptor and releases those
 * references afterwards. Most overloads also register a static callback, so Java code that calls
 * the method on a managed subclass reaches the managed override.
 */
using Android.Runtime;
using Java.Interop;
using Java.IO;
using System;

namespace Com.Telvilin.Sdk.Event
{
    /// <summary>
    /// Ties this managed type to the named Java class. The flag means no Java callable wrapper is
    /// produced for it, because the Java class already exists.
    /// </summary>
    [Register("com/telvilin/sdk/event/TrackerParams", DoNotGenerateAcw = true)]
    public class TrackerParams : Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table pairing the Java class name with this managed type. The class handle
        /// and threshold values below are read from it, and method invocations resolve their
        /// signatures through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/TrackerParams", typeof(TrackerParams));

        /// <summary>
        /// JNI handle of the Java class, taken from the shared members table rather than looked up
        /// again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class this binding stands for. Together with ThresholdType, the base
        /// object compares it against an instance's real type when deciding how calls dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the type recorded in the members table, not
        /// GetType(), so subclasses still report this binding type.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer value
        /// decides whether this wrapper takes ownership of the given reference or leaves it with
        /// the caller.
        /// </summary>
        protected TrackerParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Managed view of the Java nested builder class; the '$' in the name is JNI's spelling of
        /// a nested class.
        /// </summary>
        [Register("com/telvilin/sdk/event/TrackerParams$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Separate members table for the nested class, so its method lookups use the Builder
            /// class and not the outer one.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/TrackerParams$Builder", typeof(Builder));

            /// <summary>
            /// Cached callback delegates, one per overridable Java method. Each is created on first
            /// request by the matching Get...Handler and then reused, so a single delegate stays
            /// alive for Java to call.
            /// </summary>
            static Delegate cb_add_Ljava_lang_String_Z;
            static Delegate cb_add_Ljava_lang_String_D;
            static Delegate cb_add_Ljava_lang_String_F;
            static Delegate cb_add_Ljava_lang_String_I;
            static Delegate cb_add_Ljava_lang_String_Ljava_io_Serializable_;
            static Delegate cb_add_Ljava_lang_String_Ljava_lang_Object_;
            static Delegate cb_add_Ljava_lang_String_Ljava_lang_String_;
            static Delegate cb_add_Ljava_lang_String_J;
            static Delegate cb_build;

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java builder, for instance the one a Java add method returns.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // "()V" is the JNI descriptor of a constructor with no parameters and a void
                // return.
                const string signature = "()V";
                // A non-zero handle means a Java object is already attached to this peer. The
                // constructor stops here rather than create a second Java object.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object through its no-argument constructor. GetType() is passed
                // so that a managed subclass, rather than this binding type, is accounted for.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
                // Adopts the new local reference as this wrapper's handle. This must happen before
                // FinishCreateInstance, which operates on this wrapper.
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, null);
            }

            /// <summary>
            /// Named in the Register attribute of the boolean Add overload; it is called to fetch
            /// the callback when that method is bound for a managed subclass.
            /// </summary>
            static Delegate GetAdd_Ljava_lang_String_ZHandler()
            {
                if (cb_add_Ljava_lang_String_Z == null)
                    cb_add_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>(n_Add_Ljava_lang_String_Z));
                return cb_add_Ljava_lang_String_Z;
            }

            /// <summary>
            /// Entry point Java calls when add(String, boolean) runs on a managed subclass. The
            /// incoming references belong to the Java caller, so they are wrapped with
            /// DoNotTransfer and not released here. ToLocalJniHandle hands back a fresh local
            /// reference for Java to receive.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            /// <summary>
            /// The third argument names the handler getter above, linking this Java method to its
            /// managed callback.
            /// </summary>
            [Register("add", "(Ljava/lang/String;Z)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_ZHandler")]
            public virtual unsafe Builder Add(string key, bool value)
            {
                // Method name, a dot, then the JNI descriptor. Z is boolean, and the descriptor
                // selects this exact overload among the several add methods; a mismatched letter
                // would make the lookup fail.
                const string signature = "add.(Ljava/lang/String;Z)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                // The Java copy of the key is created before the try so the finally block can
                // delete it. Without the delete, each chained call would leave another local
                // reference behind until the JNI frame ends.
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    // Two argument slots on the stack, filled in descriptor order: key first, then
                    // value.
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(value);
                    // Invoked virtually, so a Java subclass that overrides add is honored.
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    // TransferLocalRef gives the returned reference to the wrapper, so it is not
                    // deleted here.
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_DHandler()
            {
                if (cb_add_Ljava_lang_String_D == null)
                    cb_add_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, double, IntPtr>(n_Add_Ljava_lang_String_D));
                return cb_add_Ljava_lang_String_D;
            }

            /// <summary>
            /// Same callback path as the boolean case, carrying a Java double.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_D(IntPtr jnienv, IntPtr native__this, IntPtr native_key, double value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;D)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_DHandler")]
            public virtual unsafe Builder Add(string key, double value)
            {
                // D is the JNI letter for double.
                const string signature = "add.(Ljava/lang/String;D)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(value);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            /// <summary>
            /// Getter for the float callback, cached in the same way as the others.
            /// </summary>
            static Delegate GetAdd_Ljava_lang_String_FHandler()
            {
                if (cb_add_Ljava_lang_String_F == null)
                    cb_add_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, float, IntPtr>(n_Add_Ljava_lang_String_F));
                return cb_add_Ljava_lang_String_F;
            }

            static IntPtr n_Add_Ljava_lang_String_F(IntPtr jnienv, IntPtr native__this, IntPtr native_key, float value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;F)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_FHandler")]
            public virtual unsafe Builder Add(string key, float value)
            {
                // F is the JNI letter for float; the value is passed as a 32-bit float and is not
                // widened to double.
                const string signature = "add.(Ljava/lang/String;F)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(value);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_IHandler()
            {
                if (cb_add_Ljava_lang_String_I == null)
                    cb_add_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int, IntPtr>(n_Add_Ljava_lang_String_I));
                return cb_add_Ljava_lang_String_I;
            }

            /// <summary>
            /// Same callback path, carrying a 32-bit int.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_key, int value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;I)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_IHandler")]
            public virtual unsafe Builder Add(string key, int value)
            {
                const string signature = "add.(Ljava/lang/String;I)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(value);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_Ljava_io_Serializable_Handler()
            {
                if (cb_add_Ljava_lang_String_Ljava_io_Serializable_ == null)
                    cb_add_Ljava_lang_String_Ljava_io_Serializable_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_Add_Ljava_lang_String_Ljava_io_Serializable_));
                return cb_add_Ljava_lang_String_Ljava_io_Serializable_;
            }

            /// <summary>
            /// Besides the key, the value handle is wrapped as an ISerializable peer without taking
            /// ownership.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_Ljava_io_Serializable_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                var value = Java.Lang.Object.GetObject<ISerializable>(native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;Ljava/io/Serializable;)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_Ljava_io_Serializable_Handler")]
            public virtual unsafe Builder Add(string key, ISerializable value)
            {
                // The parameter type is java.io.Serializable, so Java will only accept objects
                // that implement it.
                const string signature = "add.(Ljava/lang/String;Ljava/io/Serializable;)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    // The value must be a Java.Lang.Object to supply a handle; any other
                    // ISerializable implementation makes the cast throw InvalidCastException. Null
                    // is passed as a Java null. The value's existing handle is passed, so only the
                    // key is released below.
                    args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_Ljava_lang_Object_Handler()
            {
                if (cb_add_Ljava_lang_String_Ljava_lang_Object_ == null)
                    cb_add_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_Add_Ljava_lang_String_Ljava_lang_Object_));
                return cb_add_Ljava_lang_String_Ljava_lang_Object_;
            }

            /// <summary>
            /// Callback for the Object overload: the value arrives as a general Java object peer,
            /// wrapped without ownership.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_Ljava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                var value = Java.Lang.Object.GetObject<Java.Lang.Object>(native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_Ljava_lang_Object_Handler")]
            public virtual unsafe Builder Add(string key, Java.Lang.Object value)
            {
                const string signature = "add.(Ljava/lang/String;Ljava/lang/Object;)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    // The value's own handle is passed directly, so it is not deleted afterwards
                    // and the value keeps ownership. Null becomes a Java null.
                    args[1] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_add_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_add_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_Add_Ljava_lang_String_Ljava_lang_String_));
                return cb_add_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Both the key and the value arrive as Java strings and are copied into managed
            /// strings.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                var value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual unsafe Builder Add(string key, string value)
            {
                const string signature = "add.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                // The value gets its own Java string, so there are two local references to
                // release.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(nativeValue);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                    // Deleted with the key, so neither string reference outlives the call.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            /// <summary>
            /// The empty third argument means no callback is registered. A managed override of this
            /// overload is therefore not reached when Java calls add on the object.
            /// </summary>
            [Register("add", "(Ljava/lang/String;[Ljava/lang/String;)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "")]
            public virtual unsafe Builder Add(string key, Java.Lang.String[] value)
            {
                const string signature = "add.(Ljava/lang/String;[Ljava/lang/String;)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                // Builds a new Java String[] from the managed elements. Nothing is copied back
                // after the call, so changes Java makes to its array never reach the managed
                // array.
                IntPtr nativeValue = JNIEnv.NewArray(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(nativeValue);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                    // Releases the temporary array reference along with the key.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }

            static Delegate GetAdd_Ljava_lang_String_JHandler()
            {
                if (cb_add_Ljava_lang_String_J == null)
                    cb_add_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, long, IntPtr>(n_Add_Ljava_lang_String_J));
                return cb_add_Ljava_lang_String_J;
            }

            /// <summary>
            /// Same callback path, carrying a 64-bit long.
            /// </summary>
            static IntPtr n_Add_Ljava_lang_String_J(IntPtr jnienv, IntPtr native__this, IntPtr native_key, long value)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var key = JNIEnv.GetString(native_key, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Add(key, value));
            }

            [Register("add", "(Ljava/lang/String;J)Lcom/telvilin/sdk/event/TrackerParams$Builder;", "GetAdd_Ljava_lang_String_JHandler")]
            public virtual unsafe Builder Add(string key, long value)
            {
                // J is JNI's letter for long, because L already marks object types.
                const string signature = "add.(Ljava/lang/String;J)Lcom/telvilin/sdk/event/TrackerParams$Builder;";
                IntPtr nativeKey = JNIEnv.NewString(key);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeKey);
                    args[1] = new JniArgumentValue(value);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, args);
                    return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeKey);
                }
            }

            static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_Build));
                return cb_build;
            }

            /// <summary>
            /// Callback Java uses when build() runs on a managed subclass. It returns a new local
            /// reference to the resulting TrackerParams.
            /// </summary>
            static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
            {
                var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(builder.Build());
            }

            [Register("build", "()Lcom/telvilin/sdk/event/TrackerParams;", "GetBuildHandler")]
            public virtual unsafe TrackerParams Build()
            {
                // "()" means build takes no parameters; it returns the outer TrackerParams type.
                const string signature = "build.()Lcom/telvilin/sdk/event/TrackerParams;";
                // A null argument pointer is passed because the method takes no arguments.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod(signature, this, null);
                // Wraps the returned Java object as TrackerParams and takes ownership of its local
                // reference.
                return Java.Lang.Object.GetObject<TrackerParams>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
