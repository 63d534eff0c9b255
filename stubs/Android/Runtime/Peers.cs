// Stands in for Android.Runtime.IJavaObject, XAPeerMembers and JNINativeWrapper of Mono.Android: the peer
// interface of bound Java objects, the member table of bound classes, and the wrapper of the native
// callbacks that Java would call (no Java calls them here).
using System;
using Java.Interop;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}
}
