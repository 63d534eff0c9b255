// Temporary stand-in for the Java runtime types of Mono.Android (Java.Lang.Object and a few
// Java.Lang / Java.IO / Java.Interop / Android.Runtime types) that the Android-platform files need
// until the bindings' runtime part lands; deleted then in favour of that part.
using System;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute { }
}

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public Object() { }
        protected Object(IntPtr javaReference, JniHandleOwnership transfer) { Handle = javaReference; }
        public IntPtr Handle { get; private set; }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public partial class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public sealed partial class String : Object
    {
        readonly string _value;
        public String(string value) { _value = value; }
        public override string ToString() => _value;
    }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}
