/*
 * Exposes a Java model object to managed code, forwarding each member over JNI to the registered
 * Java class through the shared _members table. Item and Type call the Java getters and turn the
 * results into a managed string and an ActionType wrapper, and Validate runs the Java validate
 * method. The cb_ fields and n_ callbacks handle the other direction: when Java calls one of these
 * methods on an instance of a managed subclass, they find the managed object and run its override.
 * The parameterless constructor creates a new Java object, and the handle constructor wraps one
 * that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Action']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/net/model/Action", DoNotGenerateAcw = true)]
    public class Action : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.Net.Exception.IValidable, global::Java.IO.ISerializable
    {
        /// <summary>
        /// Handle of the Java class, resolved through _members, for other binding code that needs
        /// the class reference itself.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
        /// binds, so the runtime can recognise instances of managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// passed reference and later frees it.
        /// </summary>
        protected Action(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Action']/constructor[count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Action() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // A non-zero handle means a Java peer already exists for this object, so a second Java
            // instance must not be created.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;
            // Passing the runtime type lets a managed subclass get an instance of its own Java
            // class rather than the base one; the new handle is then adopted as a local reference
            // before construction is finished.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Built on the first request and cached, so the same marshalling delegate is handed out
        /// each time Java registers the getItem override.
        /// </summary>
        static Delegate cb_getItem;
        static Delegate GetGetItemHandler()
        {
            if (cb_getItem == null)
                cb_getItem = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetItem);
            return cb_getItem;
        }

        static IntPtr n_GetItem(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference to this belongs to the Java caller; the result
            // goes back as a new Java string that Java takes over.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Item);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Action']/method[@name='getItem' and count(parameter)=0]"
        public virtual unsafe string Item
        {
            [global::Android.Runtime.Register("getItem", "()Ljava/lang/String;", "GetGetItemHandler")]
            get
            {
                const string __id = "getItem.()Ljava/lang/String;";
                // The call is made virtually when this object's type is exactly Action, and
                // non-virtually for a managed subclass, so base.Item inside an override reaches
                // the Java getItem instead of looping back into the override.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getType;
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetType);
            return cb_getType;
        }

        static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a fresh local reference to the Java object behind the managed ActionType.
            return JNIEnv.ToLocalJniHandle(__this.Type);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Action']/method[@name='getType' and count(parameter)=0]"
        public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType Type
        {
            [global::Android.Runtime.Register("getType", "()Lcom/telvilin/sdk/injector/net/model/ActionType;", "GetGetTypeHandler")]
            get
            {
                const string __id = "getType.()Lcom/telvilin/sdk/injector/net/model/ActionType;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_validate;
        static Delegate GetValidateHandler()
        {
            if (cb_validate == null)
                cb_validate = JNINativeWrapper.CreateDelegate((global::System.Action<IntPtr, IntPtr>)n_Validate);
            return cb_validate;
        }

        static void n_Validate(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Action>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the managed Validate, so a subclass override is what executes when Java calls
            // validate on such an instance.
            __this.Validate();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='Action']/method[@name='validate' and count(parameter)=0]"
        [global::Android.Runtime.Register("validate", "()V", "GetValidateHandler")]
        public virtual unsafe void Validate()
        {
            const string __id = "validate.()V";
            // An exception thrown by the Java validate reaches the managed caller here as a
            // managed exception.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// One table of JNI method ids for the Java class, looked up by the signature strings used
        /// above; every member of this class goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/injector/net/model/Action", typeof(global::Com.Telvilin.Sdk.Injector.Net.Model.Action));
    }
}
