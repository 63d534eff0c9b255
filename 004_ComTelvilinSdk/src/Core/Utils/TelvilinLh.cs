/*
 * Binds a concrete Java logger derived from Lh and adds user-level logging. Three static methods
 * each forward one message string, and a fourth passes a boolean for a user debug mode. Its own
 * _members and class_ref hide Lh's, so its methods resolve against its own Java class. The D and E
 * methods inherited from Lh still dispatch through Lh's table. No flag is kept in managed code;
 * SetUserDebugMode only hands the value to Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/TelvilinLh", DoNotGenerateAcw = true)]
    public class TelvilinLh : global::Com.Telvilin.Sdk.Core.Utils.Lh
    {
        /// <summary>
        /// Hides Lh.class_ref so that calls through this type resolve against the TelvilinLh Java
        /// class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's table so instance calls on this type resolve against its own Java
        /// class, not Lh's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Passes the reference on through Lh's matching constructor, so no new Java object is
        /// created.
        /// </summary>
        protected TelvilinLh(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']/constructor[@name='TelvilinLh' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe TelvilinLh()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached, so a second one is not
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() lets a managed subclass be allocated under its own Java type before the
            // constructor runs.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// new hides Lh._members. A static call still binds to the class that declares the method,
        /// so only the methods below use this table.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/core/utils/TelvilinLh", typeof(TelvilinLh));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']/method[@name='logUserDebug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("logUserDebug", "(Ljava/lang/String;)V", "")]
        public static unsafe void LogUserDebug(string msg)
        {
            // A local reference owned by this call and freed in the finally block whether or not
            // Java throws.
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);
                // The key must match the Register attribute's name and signature.
                _members.StaticMethods.InvokeVoidMethod("logUserDebug.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']/method[@name='logUserError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("logUserError", "(Ljava/lang/String;)V", "")]
        public static unsafe void LogUserError(string msg)
        {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);
                // Same marshalling as LogUserDebug; only the Java method key differs.
                _members.StaticMethods.InvokeVoidMethod("logUserError.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']/method[@name='logUserWarning' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("logUserWarning", "(Ljava/lang/String;)V", "")]
        public static unsafe void LogUserWarning(string msg)
        {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);
                // Same marshalling again, for the warning method.
                _members.StaticMethods.InvokeVoidMethod("logUserWarning.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='TelvilinLh']/method[@name='setUserDebugMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("setUserDebugMode", "(Z)V", "")]
        public static unsafe void SetUserDebugMode(bool isUserDebugModeEnabled)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A bool is passed by value as a JNI boolean, so there is no local reference to free
            // and no try/finally is needed.
            __args[0] = new JniArgumentValue(isUserDebugModeEnabled);
            _members.StaticMethods.InvokeVoidMethod("setUserDebugMode.(Z)V", __args);
        }

    }
}
