/*
 * Presents any Java object implementing com/telvilin/sdk/core/net/provider/RetrofitProvider to
 * managed code as IRetrofitProvider, such as the objects returned by RxRetrofitProvider's static
 * getters. The incoming handle is type-checked by Validate before the base adopts it. The wrapper
 * then pins the object's runtime class with a global reference, which ThresholdClass returns until
 * Dispose deletes it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Provider {
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/provider/RetrofitProvider", DoNotGenerateAcw=true)]
	internal class IRetrofitProviderInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider {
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

		public static global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Provider.IRetrofitProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException, including the object's real class name, when the
			// handle does not implement RetrofitProvider.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.net.provider.RetrofitProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after deletion, so a second Dispose call does not delete the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRetrofitProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference is made global because a local reference dies with the current
			// JNI frame; the temporary local reference is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/net/provider/RetrofitProvider", typeof (IRetrofitProviderInvoker));
	}
}
