/*
 * Wraps any Java object that implements the ClientApi interface so it can be used where the
 * managed IClientApi is expected. The constructor first checks that the reference is an instance
 * of the interface and throws InvalidCastException otherwise. It then keeps a global reference to
 * the object's concrete Java class, which is reported as ThresholdClass. Dispose deletes that
 * global reference before the base cleanup runs.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Net.Api
{
	/// <summary>
	/// <para>public interface ClientApi</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/net/api/ClientApi
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/net/api/ClientApi", DoNotGenerateAcw=true)]
	internal partial class IClientApiInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Client.Net.Api.IClientApi
	{
		IntPtr class_ref;

		public static global::Com.Telvilin.Sdk.Client.Net.Api.IClientApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Net.Api.IClientApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a reference of the wrong type is rejected
			// before this peer takes it over.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.client.net.api.ClientApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion keeps a second Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid after the
			// current JNI frame returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/client/net/api/ClientApi", typeof (IClientApiInvoker));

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

	}
}
