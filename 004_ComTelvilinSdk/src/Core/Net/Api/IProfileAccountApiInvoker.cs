/*
 * Lets managed code hold a Java object of type com/telvilin/sdk/core/net/api/ProfileAccountApi as
 * IProfileAccountApi. Validate must accept the handle before the base constructor adopts it. The
 * constructor then stores a global reference to the object's concrete Java class for
 * ThresholdClass, and Dispose deletes that reference and zeroes the field before calling the base.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Api {
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/api/ProfileAccountApi", DoNotGenerateAcw=true)]
	internal class IProfileAccountApiInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.Api.IProfileAccountApi {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Telvilin.Sdk.Core.Net.Api.IProfileAccountApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Api.IProfileAccountApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose Java object is not a ProfileAccountApi. The
			// InvalidCastException names the actual class, which helps trace a wrong cast.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.net.api.ProfileAccountApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IProfileAccountApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is copied into a global reference so
			// it stays usable after the call returns, then freed to avoid leaking local slots.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/net/api/ProfileAccountApi", typeof (IProfileAccountApiInvoker));
	}
}
