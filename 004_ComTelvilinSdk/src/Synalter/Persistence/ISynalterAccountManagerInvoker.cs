/*
 * Lets managed code call a Java object that implements the ISynalterAccountManager Java interface
 * but has no managed class of its own. The constructor checks the handle and keeps a global
 * reference to the object's concrete Java class. Each member finds its JNI method ID on that class
 * the first time it is used, then calls the wrapped handle through JNIEnv. The n_ methods work the
 * other way: Java calls them with raw handles, and they find the managed peer and forward to its
 * IsCacheTimeExpired or SynalterResponse member. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Synalter.Persistence {
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/ISynalterAccountManager", DoNotGenerateAcw=true)]
	internal class ISynalterAccountManagerInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager {
		/// <summary>
		/// Ties this type to the Java interface name; java_class_ref reads the interface's class
		/// handle from it for the instance check in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/persistence/ISynalterAccountManager", typeof (ISynalterAccountManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, not the interface. Every method
		/// ID below is looked up on it, so it must stay valid until Dispose.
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

		public static ISynalterAccountManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISynalterAccountManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.synalter.persistence.ISynalterAccountManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose finds IntPtr.Zero and does not
			// delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		
		public ISynalterAccountManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference, which is valid only during the current
			// native call. It is promoted to a global one for later member calls, and the local
			// one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isCacheTimeExpired;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on the first request and hands back the cached
		/// static one after that.
		/// </summary>
		static Delegate GetIsCacheTimeExpiredHandler ()
		{
			if (cb_isCacheTimeExpired == null)
				cb_isCacheTimeExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCacheTimeExpired);
			return cb_isCacheTimeExpired;
		}

		static bool n_IsCacheTimeExpired (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the handle still belongs to the Java caller and the peer
			// lookup must not release it.
			global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCacheTimeExpired;
		}
#pragma warning restore 0169

		IntPtr id_isCacheTimeExpired;
		public unsafe bool IsCacheTimeExpired {
			get {
				// The ID is cached per instance after the first lookup; "()Z" is the JNI signature
				// of a method that takes no arguments and returns boolean.
				if (id_isCacheTimeExpired == IntPtr.Zero)
					id_isCacheTimeExpired = JNIEnv.GetMethodID (class_ref, "isCacheTimeExpired", "()Z");
				return JNIEnv.CallBooleanMethod (base.Handle, id_isCacheTimeExpired);
			}
		}

		static Delegate cb_getSynalterResponse;
#pragma warning disable 0169
		static Delegate GetGetSynalterResponseHandler ()
		{
			if (cb_getSynalterResponse == null)
				cb_getSynalterResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSynalterResponse);
			return cb_getSynalterResponse;
		}

		static IntPtr n_GetSynalterResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a local reference, which Java
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.SynalterResponse);
		}
#pragma warning restore 0169

		static Delegate cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
#pragma warning disable 0169
		static Delegate GetSetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler ()
		{
			if (cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == null)
				cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_);
			return cb_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		}

		static void n_SetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle is also left owned by Java; p0 is only its managed wrapper.
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SynalterResponse = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSynalterResponse;
		IntPtr id_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_;
		public unsafe global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse SynalterResponse {
			get {
				if (id_getSynalterResponse == IntPtr.Zero)
					id_getSynalterResponse = JNIEnv.GetMethodID (class_ref, "getSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;");
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// releases it, so no DeleteLocalRef call follows.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (JNIEnv.CallObjectMethod (base.Handle, id_getSynalterResponse), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ == IntPtr.Zero)
					id_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_ = JNIEnv.GetMethodID (class_ref, "setSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V");
				// One JNI argument slot on the stack; a null value is passed as a zero handle, so
				// the Java setter receives null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (base.Handle, id_setSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_, __args);
			}
		}

	}
}
