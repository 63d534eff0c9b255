/*
 * Adapts a Java object that implements IClientWebService so managed code can hold it as the
 * IClientWebService interface. The constructor validates the reference against the interface, then
 * keeps a global reference to the object's own Java class, which ThresholdClass reports. Dispose
 * releases that reference and clears the field before base cleanup. GetObject is the entry point
 * for turning a raw handle into the interface.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Client.Net.Service
{
	/// <summary>
	/// <para>public interface IClientWebService</para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/net/service/IClientWebService
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/net/service/IClientWebService", DoNotGenerateAcw=true)]
	internal partial class IClientWebServiceInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService
	{
		IntPtr class_ref;

		public static global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Net.Service.IClientWebService> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An incompatible reference throws InvalidCastException naming both the actual Java
			// class and the interface, before the base constructor takes ownership.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.client.net.service.IClientWebService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field makes a repeated Dispose skip the delete instead of freeing the
			// same global reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientWebServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Only the global class reference is kept; the local one is freed at once.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Describes the interface itself, whose class handle Validate checks against, unlike the
		/// per-object class_ref.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/client/net/service/IClientWebService", typeof (IClientWebServiceInvoker));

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
