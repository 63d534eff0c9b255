/*
 * Wraps a Java enum whose constants are read live from the Java side: each static property fetches
 * a Java static field through _members and returns a managed wrapper for it. ApiName reads a
 * string held by each constant. GetActionType, ValueOf and Values are static Java lookups that
 * pass their string argument over JNI and wrap whatever comes back. The class is sealed and its
 * only constructor is internal, so managed code never makes new constants; each instance wraps one
 * the Java side already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/net/model/ActionType", DoNotGenerateAcw = true)]
    public sealed class ActionType : global::Java.Lang.Enum
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/field[@name='DEEP_LINK']"
        [Register("DEEP_LINK")]
        public static global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType DeepLink
        {
            get
            {
                const string __id = "DEEP_LINK.Lcom/telvilin/sdk/injector/net/model/ActionType;";
                // Each read makes a new JNI call for the static field; the wrapper below takes the
                // returned local reference and releases it, so repeated reads do not pile up
                // references.
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/field[@name='OPEN_IN_APP']"
        [Register("OPEN_IN_APP")]
        public static global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType OpenInApp
        {
            get
            {
                const string __id = "OPEN_IN_APP.Lcom/telvilin/sdk/injector/net/model/ActionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/field[@name='OPEN_URL']"
        [Register("OPEN_URL")]
        public static global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType OpenUrl
        {
            get
            {
                const string __id = "OPEN_URL.Lcom/telvilin/sdk/injector/net/model/ActionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/field[@name='UNKNOWN']"
        [Register("UNKNOWN")]
        public static global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType Unknown
        {
            get
            {
                const string __id = "UNKNOWN.Lcom/telvilin/sdk/injector/net/model/ActionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Class handle for other binding code that needs the Java class reference itself.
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
        /// ThresholdClass and ThresholdType report which Java class and managed type this wrapper
        /// binds.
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
        /// Internal, so wrappers come only from handles the runtime receives and never from managed
        /// construction.
        /// </summary>
        internal ActionType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/method[@name='getApiName' and count(parameter)=0]"
        public unsafe string ApiName
        {
            [global::Android.Runtime.Register("getApiName", "()Ljava/lang/String;", "GetGetApiNameHandler")]
            get
            {
                const string __id = "getApiName.()Ljava/lang/String;";
                // The call dispatches virtually on the Java object, so the string comes from that
                // constant's own Java getApiName.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/method[@name='getActionType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("getActionType", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ActionType;", "")]
        public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType GetActionType(string apiName)
        {
            // The Java string is a local reference created here, so the finally block has to
            // delete it even when the Java call throws.
            IntPtr native_apiName = JNIEnv.NewString(apiName);
            try
            {
                // A one-slot argument buffer on the stack; it only has to live for the duration of
                // this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (native_apiName);
                var __rm = _members.StaticMethods.InvokeObjectMethod("getActionType.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ActionType;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_apiName);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ActionType;", "")]
        public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType ValueOf(string name)
        {
            // Java's enum rule applies: the name must match a constant exactly, as in "OPEN_URL"
            // rather than "OpenUrl", or the Java call throws IllegalArgumentException, which
            // reaches the caller as a managed exception.
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/injector/net/model/ActionType;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Freed in finally so the local reference is released on both the normal and the
                // exception path.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model']/class[@name='ActionType']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.Register("values", "()[Lcom/telvilin/sdk/injector/net/model/ActionType;", "")]
        public static unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType[] Values()
        {
            // values() returns a Java array of the constants; GetArray builds a managed array of
            // wrappers from it and takes over the returned local reference.
            var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/telvilin/sdk/injector/net/model/ActionType;", null);
            return (global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Telvilin.Sdk.Injector.Net.Model.ActionType));
        }

        /// <summary>
        /// Ids for the static fields and methods above are looked up from this class name and their
        /// signature strings.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/injector/net/model/ActionType", typeof(ActionType));
    }
}
