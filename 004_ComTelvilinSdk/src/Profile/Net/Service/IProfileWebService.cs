/*
 * Binds the Java IProfileWebService interface and its ProfileWebService implementation. The
 * interface adds nothing to IBaseService, and its Register attribute names
 * IProfileWebServiceInvoker. That invoker wraps Java objects known only by the interface after
 * Validate confirms they implement it, and keeps their runtime class in a global reference until
 * Dispose. ProfileWebService derives from BaseService and offers a static Instance that calls the
 * Java getInstance and returns the object typed as the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Telvilin.Sdk.Profile.Net.Service {

	[Register ("com/telvilin/sdk/profile/net/service/IProfileWebService", "", "Com.Telvilin.Sdk.Profile.Net.Service.IProfileWebServiceInvoker")]
	public partial interface IProfileWebService : global::Com.Telvilin.Sdk.Core.Net.Service.IBaseService {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.profile.net.service']/interface[@name='IProfileWebService']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/net/service/IProfileWebService", DoNotGenerateAcw=true)]
	internal class IProfileWebServiceInvoker : global::Java.Lang.Object, IProfileWebService {

		/// <summary>
		/// Keyed to the interface's Java name; java_class_ref, used by Validate, comes from this
		/// table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/profile/net/service/IProfileWebService", typeof (IProfileWebServiceInvoker));

		/// <summary>
		/// Holds the wrapped object's own Java class, not the interface, so ThresholdClass reports
		/// the concrete class.
		/// </summary>
		IntPtr class_ref;

		public static IProfileWebService GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IProfileWebService> (handle, transfer);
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
			// An instance check against the interface class; failure throws before any managed
			// peer is created for the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.profile.net.service.IProfileWebService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Released before base.Dispose so the global class reference does not outlive the
			// peer; zeroing makes a repeated call harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		
		public IProfileWebServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one and freed
			// immediately, leaving one global reference owned by this invoker.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.net.service']/class[@name='ProfileWebService']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/net/service/ProfileWebService", DoNotGenerateAcw=true)]
	public class ProfileWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Profile.Net.Service.IProfileWebService {
		/// <summary>
		/// The new modifier hides BaseService's member table so lookups made through this class
		/// resolve against the ProfileWebService Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/net/service/ProfileWebService", typeof (ProfileWebService));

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

		/// <summary>
		/// Wraps an existing Java object; this class shows no public constructor, so managed code
		/// obtains the object through Instance.
		/// </summary>
		protected ProfileWebService (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.net.service']/class[@name='ProfileWebService']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Profile.Net.Service.IProfileWebService Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/profile/net/service/IProfileWebService;", "GetGetInstanceHandler")]
			get {
				// The Java call returns a local reference; TransferLocalRef passes its ownership
				// to GetObject, which picks or builds the managed peer for it.
				global::Com.Telvilin.Sdk.Profile.Net.Service.IProfileWebService __ret = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Net.Service.IProfileWebService> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/profile/net/service/IProfileWebService;", null).Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}
	}

}
