/*
 * Binds an abstract Java logging helper whose static methods take a message plus either a tag
 * string or any Java object. Each overload turns its strings into JNI local references and sends
 * object arguments by their existing handle. It then calls the static Java method chosen by name
 * and signature and frees only the references it created. The Tag constant and FormatContent are
 * protected, so only subclasses see them. Because the class is abstract, wrapping a Java instance
 * relies on LhInvoker.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/Lh", DoNotGenerateAcw = true)]
    public abstract class Lh : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/field[@name='TAG']"
        [global::Android.Runtime.Register("TAG")]
        protected const string Tag = (string)"Telvilin SDK";

        /// <summary>
        /// Handle of this Java class; subclasses hide it with their own.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Subclasses override this with their own table, so instance calls resolve against their
        /// Java class.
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
        /// Used through a concrete subclass, such as LhInvoker, to wrap a Java object that already
        /// exists without creating a new one.
        /// </summary>
        protected Lh(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/constructor[@name='Lh' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Lh()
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
        /// Static methods below use this table even when called through a subclass name, because C#
        /// binds a static call to the class that declares it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/core/utils/Lh", typeof(Lh));
        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("d", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void D(global::Java.Lang.Object loggingObject, string msg)
        {
            // Only the message becomes a new local reference. loggingObject already has a handle
            // owned by its wrapper, so the finally block must not delete it.
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null object is sent as a Java null; how that is logged is up to the Java
                // method.
                __args[0] = new JniArgumentValue((loggingObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object)loggingObject).Handle);
                __args[1] = new JniArgumentValue(native_msg);
                // Both d overloads share one Java name, so the signature in the key is what picks
                // the Object overload over the String one.
                _members.StaticMethods.InvokeVoidMethod("d.(Ljava/lang/Object;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("d", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void D(string tag, string msg)
        {
            // Two new local references here, both released in the finally block even if the Java
            // call throws.
            IntPtr native_tag = JNIEnv.NewString(tag);
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_tag);
                __args[1] = new JniArgumentValue(native_msg);
                _members.StaticMethods.InvokeVoidMethod("d.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("e", "(Ljava/lang/Object;Ljava/lang/String;)V", "")]
        public static unsafe void E(global::Java.Lang.Object loggingObject, string msg)
        {
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((loggingObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object)loggingObject).Handle);
                __args[1] = new JniArgumentValue(native_msg);
                // The key selects the Object overload of e; the string-tag overload below differs
                // only in its signature.
                _members.StaticMethods.InvokeVoidMethod("e.(Ljava/lang/Object;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [global::Android.Runtime.Register("e", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void E(string tag, string msg)
        {
            // Tag and message both become local references owned by this call.
            IntPtr native_tag = JNIEnv.NewString(tag);
            IntPtr native_msg = JNIEnv.NewString(msg);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_tag);
                __args[1] = new JniArgumentValue(native_msg);
                _members.StaticMethods.InvokeVoidMethod("e.(Ljava/lang/String;Ljava/lang/String;)V", __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_tag);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']/method[@name='formatContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("formatContent", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        protected static unsafe string FormatContent(string content)
        {
            // Protected, so only subclasses can reach it. It returns the Java method's result as a
            // managed string, or null if Java returns null.
            IntPtr native_content = JNIEnv.NewString(content);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_content);
                var __rm = _members.StaticMethods.InvokeObjectMethod("formatContent.(Ljava/lang/String;)Ljava/lang/String;", __args);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Released even if the Java call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_content);
            }
        }

    }
}
