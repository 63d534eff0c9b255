// Stands in for Java.Lang.Throwable of Mono.Android (a Java exception seen from .NET) and for
// java.lang.NoClassDefFoundError, which the stand-in throws where a binding reaches for its Java class.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : Exception, IJavaObject
	{
		public Throwable (string message) : base (message)
		{
		}

		public IntPtr Handle => IntPtr.Zero;

		public void Dispose ()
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
