/*
 * Exposes the Java class's build constants as C# constants and gives managed code a peer object
 * for that Java class. Because they are `const`, the values are copied into any assembly that uses
 * them and only change for that assembly when it is rebuilt. The peer members object `_members`
 * resolves the JNI class. The public constructor uses `_members` to create a Java instance when no
 * handle is bound yet.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk {
	[global::Android.Runtime.Register ("com/telvilin/sdk/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.telvilin.sdk";
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 32;
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "3.2.11";

		/// <summary>
		/// Handle of the JNI class reference held by `_members`, shared by every instance of this
		/// type.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java object; `transfer` says whether this peer takes over the JNI
		/// reference it is given.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/BuildConfig", typeof (BuildConfig));
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this peer around an existing Java
			// object, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// The order matters: the Java object is allocated first, its local reference is then
			// handed to this peer, and only then is construction finished, so the two are linked
			// before any use.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
