/*
 * Wraps a Java object that implements com.telvilin.sdk.profile.net.api.ProfileApi in a managed
 * IProfileApi peer. Construction first checks the handle with Validate. It then pins the object's
 * runtime class in a global reference, which ThresholdClass reports and Dispose releases. No Java
 * methods of the interface are forwarded here.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile.Net.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.profile.net.api']/interface[@name='ProfileApi']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/net/api/ProfileApi", DoNotGenerateAcw=true)]
	internal class IProfileApiInvoker : global::Java.Lang.Object, IProfileApi {

		/// <summary>
		/// Member lookups are keyed to the interface's Java name, so java_class_ref resolves to the
		/// interface class that Validate checks against.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/profile/net/api/ProfileApi", typeof (IProfileApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; set in the constructor and
		/// zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IProfileApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IProfileApi> (handle, transfer);
		}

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

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object that does not
			// implement the interface is rejected with an InvalidCastException naming both types
			// and never becomes a peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.profile.net.api.ProfileApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		
		public IProfileApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame, so it
			// is promoted to a global one and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}

}
