/*
 * Wraps a Java object that implements the Java type com/telvilin/sdk/core/net/api/ClientAccountApi
 * so managed code can hold it as IClientAccountApi. The constructor checks the handle with
 * Validate before the base takes it. It then keeps a global reference to the object's runtime
 * class, which ThresholdClass returns and Dispose releases before the base disposal runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Api {
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/api/ClientAccountApi", DoNotGenerateAcw=true)]
	internal class IClientAccountApiInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.Api.IClientAccountApi {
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

		public static global::Com.Telvilin.Sdk.Core.Net.Api.IClientAccountApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Api.IClientAccountApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle that is not an instance of ClientAccountApi throws InvalidCastException,
			// naming its real Java class, so a mismatched object never reaches the base
			// constructor.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.net.api.ClientAccountApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientAccountApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that would be invalid once this JNI frame
			// ends, so it is promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/net/api/ClientAccountApi", typeof (IClientAccountApiInvoker));
	}
}
