// Stands in for Java.Lang.Throwable of Mono.Android (a Java exception seen from .NET), its subclasses
// Exception and RuntimeException, and java.lang.NoClassDefFoundError, which the stand-in throws where a
// binding reaches for its Java class.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : System.Exception, IJavaObject
	{
		public Throwable ()
		{
		}

		public Throwable (string message) : base (message)
		{
		}

		public IntPtr Handle => IntPtr.Zero;

		public void Dispose ()
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception ()
		{
		}

		public Exception (string message) : base (message)
		{
		}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException ()
		{
		}

		public RuntimeException (string message) : base (message)
		{
		}
	}

	[Register ("java/lang/NoClassDefFoundError", DoNotGenerateAcw = true)]
	public partial class NoClassDefFoundError : Throwable
	{
		public NoClassDefFoundError (string message) : base (message)
		{
		}
	}
}
