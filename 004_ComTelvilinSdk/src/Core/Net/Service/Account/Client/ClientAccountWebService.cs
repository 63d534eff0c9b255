/*
 * Holds two bindings over the client account service. ClientAccountWebService extends BaseService,
 * and its static Instance calls the Java static getInstance to return the service as
 * IClientAccountService. IClientAccountServiceInvoker wraps any Java object implementing
 * IClientAccountService, so results such as Instance's can be used through the managed interface.
 * Each type keeps its own _members table naming its own Java class, and every JNI lookup of that
 * type resolves against it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Core.Net.Service.Account.Client {
	/// <summary>
	///  Service offering all client account API methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/service/account/client/ClientAccountWebService", DoNotGenerateAcw=true)]
	public class ClientAccountWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService {
		/// <summary>
		/// Declared new so that it hides BaseService's class_ref, making lookups through this type
		/// resolve the ClientAccountWebService Java class rather than the base class.
		/// </summary>
		internal static new IntPtr class_ref {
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

		protected ClientAccountWebService (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		public static unsafe global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/core/net/service/account/client/IClientAccountService;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/core/net/service/account/client/IClientAccountService;";
				try {
					// The static Java getter returns a local reference. GetObject with
					// TransferLocalRef takes ownership and yields the managed wrapper for it, for
					// example an IClientAccountServiceInvoker when no other managed peer exists.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// The new modifier hides BaseService._members, so JniPeerMembers and ThresholdClass here
		/// use this subclass's Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/core/net/service/account/client/ClientAccountWebService", typeof (ClientAccountWebService));
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/core/net/service/account/client/IClientAccountService", DoNotGenerateAcw=true)]
	internal class IClientAccountServiceInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService {
		/// <summary>
		/// Holds a global reference to the wrapped object's concrete Java class. It is set in the
		/// constructor and cleared in Dispose.
		/// </summary>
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

		public static global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Core.Net.Service.Account.Client.IClientAccountService> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException with the real class name when the handle does not
			// implement IClientAccountService, before the base constructor can take the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.core.net.service.account.client.IClientAccountService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and then zeroes it, so a repeated Dispose is
			// harmless; the base disposal runs afterwards.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientAccountServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class lookup gives a frame-local reference. It is promoted to a global reference
			// so it remains valid for later calls, and the local copy is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/core/net/service/account/client/IClientAccountService", typeof (IClientAccountServiceInvoker));
	}
}
