/*
 * Passes string encryption and decryption requests to two static Java methods. Each method turns
 * both managed strings into JNI local references and puts them in a two-slot argument array, in
 * the order the Java signature expects. It then calls the Java method and converts the returned
 * Java string back. The references are freed in a finally block, so they are released even when
 * the Java call throws. No key handling or caching happens on the managed side; the secret is
 * passed through unchanged.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='EncryptionUtils']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/EncryptionUtils", DoNotGenerateAcw = true)]
    public class EncryptionUtils : global::Java.Lang.Object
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

        protected EncryptionUtils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='EncryptionUtils']/constructor[@name='EncryptionUtils' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe EncryptionUtils()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves Handle at zero, so a non-zero value means a Java object is
            // already attached and must not be created twice.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is set before the Java constructor runs, so any callback during
            // construction finds this peer.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Must name the same Java class as the Register attribute; every static call below
        /// resolves through this table.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/core/utils/EncryptionUtils", typeof(EncryptionUtils));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='EncryptionUtils']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("decrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string Decrypt(string strToDecrypt, string secret)
        {
            // Both strings become local references that must be deleted in the finally block.
            // Repeated calls without that cleanup would fill the JNI local reference table.
            IntPtr native_strToDecrypt = JNIEnv.NewString(strToDecrypt);
            IntPtr native_secret = JNIEnv.NewString(secret);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Order matters: slot 0 holds the text and slot 1 the secret, matching the Java
                // signature's parameter order. Swapping them would pass the secret as the text.
                __args[0] = new JniArgumentValue(native_strToDecrypt);
                __args[1] = new JniArgumentValue(native_secret);
                var __rm = _members.StaticMethods.InvokeObjectMethod("decrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                // Converts the returned Java string and releases its local reference; a null Java
                // result comes back as null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs whether or not the Java call threw, so neither argument reference leaks.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_strToDecrypt);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_secret);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='EncryptionUtils']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("encrypt", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string Encrypt(string strToEncrypt, string secret)
        {
            // Same marshalling as Decrypt, with the text to encrypt in slot 0 and the secret in
            // slot 1.
            IntPtr native_strToEncrypt = JNIEnv.NewString(strToEncrypt);
            IntPtr native_secret = JNIEnv.NewString(secret);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_strToEncrypt);
                __args[1] = new JniArgumentValue(native_secret);
                var __rm = _members.StaticMethods.InvokeObjectMethod("encrypt.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_strToEncrypt);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_secret);
            }
        }

    }
}
