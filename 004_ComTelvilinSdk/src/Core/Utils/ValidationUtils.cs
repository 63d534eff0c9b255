/*
 * Checks strings through static Java methods. IsEmpty returns the Java boolean directly.
 * ValidateEmail and ValidatePhoneNumber return nothing, so all a caller can see from them here is
 * whether they throw. Each method turns its string into a JNI local reference, makes the call and
 * frees the reference in a finally block. The results depend only on the Java implementation; no
 * check is done on the managed side.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ValidationUtils']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/ValidationUtils", DoNotGenerateAcw = true)]
    public class ValidationUtils : global::Java.Lang.Object
    {
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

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

        protected ValidationUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ValidationUtils']/constructor[@name='ValidationUtils' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ValidationUtils()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached, so a second one is not
            // created.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

		/// <summary>
		/// Declared after the constructor but initialized before any member runs, as static field
		/// initializers are.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/utils/ValidationUtils", typeof (ValidationUtils));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ValidationUtils']/method[@name='isEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("isEmpty", "(Ljava/lang/String;)Z", "")]
        public static unsafe bool IsEmpty(string text)
        {
            // Copies the managed string into a new Java string; the reference is deleted in the
            // finally block.
            IntPtr native_text = JNIEnv.NewString(text);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_text);
                // The JNI boolean comes back as a bool, with no object to convert or release.
                var __rm = _members.StaticMethods.InvokeBooleanMethod("isEmpty.(Ljava/lang/String;)Z", __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_text);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ValidationUtils']/method[@name='validateEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("validateEmail", "(Ljava/lang/String;)V", "")]
        public static unsafe void ValidateEmail(string email)
        {
            IntPtr native_email = JNIEnv.NewString(email);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_email);
                // A Java exception thrown for this email surfaces here as a managed exception,
                // after the finally block frees the string.
                _members.StaticMethods.InvokeVoidMethod("validateEmail.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_email);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='ValidationUtils']/method[@name='validatePhoneNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("validatePhoneNumber", "(Ljava/lang/String;)V", "")]
        public static unsafe void ValidatePhoneNumber(string phoneNumber)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                // Same pattern as ValidateEmail: nothing is returned, and a Java exception
                // surfaces as a managed one.
                _members.StaticMethods.InvokeVoidMethod("validatePhoneNumber.(Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

    }
}
