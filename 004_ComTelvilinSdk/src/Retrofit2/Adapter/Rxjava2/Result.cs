/*
 * Binds a Java class that reports whether an outcome is an error and carries the `Throwable` for
 * that case. Instance members call into the wrapped Java object through the peer members table.
 * The static `Error` factory builds a new Java `Result` from a `Throwable`. Each Java reference
 * returned is wrapped as a managed peer that takes over the local reference, so callers must not
 * release it themselves.
 */
using System;
using Android.Runtime;

namespace Retrofit2.Adapter.Rxjava2 {
	[global::Android.Runtime.Register ("retrofit2/adapter/rxjava2/Result", DoNotGenerateAcw = true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public sealed class Result : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Result (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("retrofit2/adapter/rxjava2/Result", typeof (Result));

		// Calls Java `isError()` on every read; nothing is cached on the managed side, so the
		// value always reflects the Java object.
		public unsafe bool IsError {
			[global::Android.Runtime.Register ("isError", "()Z", "GetIsErrorHandler")]
			get {
				const string __id = "isError.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Instance overload: reads the `Throwable` held by this result, while the static overload
		// below creates a result; a zero handle from Java comes back as null.
		[global::Android.Runtime.Register ("error", "()Ljava/lang/Throwable;", "")]

		public unsafe global::Java.Lang.Throwable Error ()
		{
			const string __id = "error.()Ljava/lang/Throwable;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// A null `error` is sent to Java as a null reference (`IntPtr.Zero`) rather than being
		// rejected here.
		[global::Android.Runtime.Register ("error", "(Ljava/lang/Throwable;)Lretrofit2/adapter/rxjava2/Result;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe static global::Retrofit2.Adapter.Rxjava2.Result Error (global::Java.Lang.Throwable error)
		{
			const string __id = "error.(Ljava/lang/Throwable;)Lretrofit2/adapter/rxjava2/Result;";
			// One stack slot per Java parameter, valid only for the duration of this single call.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((error == null) ? IntPtr.Zero : error.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Retrofit2.Adapter.Rxjava2.Result> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
