/*
 * Lets managed code and Java share one storage contract for a list of TemplateBanner objects, a
 * walkthrough id string, and per-banner "displayed" marks keyed by a string.
 * IInjectorAccountManagerInvoker wraps a Java object that implements the contract. Each of its
 * members looks up its JNI method id against the object's runtime class on first use, converts the
 * arguments to JNI values, calls Java, and frees any temporary local references. The static n_
 * methods carry calls the other way. Java reaches them through delegates that the Get...Handler
 * methods build once, and they unwrap the JNI handles and call the managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Persistence
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']"
	[Register ("com/telvilin/sdk/injector/persistence/IInjectorAccountManager", "", "Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker")]
	public partial interface IInjectorAccountManager : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='getTelvilinBanners' and count(parameter)=0]"
		[Register ("getTelvilinBanners", "()Ljava/util/List;", "GetGetTelvilinBannersHandler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? TelvilinBanners { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='getWalkthroughId' and count(parameter)=0]"
		[Register ("getWalkthroughId", "()Ljava/lang/String;", "GetGetWalkthroughIdHandler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		string? WalkthroughId { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='addTelvilinBanner' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
		[Register ("addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V", "GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='isBannerDisplayed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isBannerDisplayed", "(Ljava/lang/String;)Z", "GetIsBannerDisplayed_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		bool IsBannerDisplayed (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveDisplayedBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveDisplayedBanner", "(Ljava/lang/String;)V", "GetSaveDisplayedBanner_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveDisplayedBanner (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveTelvilinBanners' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner&gt;']]"
		[Register ("saveTelvilinBanners", "(Ljava/util/List;)V", "GetSaveTelvilinBanners_Ljava_util_List_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveWalkthroughId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveWalkthroughId", "(Ljava/lang/String;)V", "GetSaveWalkthroughId_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveWalkthroughId (string? p0);

	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/persistence/IInjectorAccountManager", DoNotGenerateAcw=true)]
	internal partial class IInjectorAccountManagerInvoker : global::Java.Lang.Object, IInjectorAccountManager {

		/// <summary>
		/// This is the handle of the Java interface class itself, taken from _members. Validate
		/// tests incoming objects against it. It is not the object's runtime class, which is held
		/// in class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it, Dispose
		/// releases it, and every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for a Java handle. The transfer value says whether this call
		/// takes over the handle's reference or leaves it with the caller.
		/// </summary>
		public static global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (handle, transfer);
		}
		
		static IntPtr Validate (IntPtr handle)
		{
			// Stops a Java object that does not implement the interface from ever being wrapped.
			// The exception message names the Java class that was actually received.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.injector.persistence.IInjectorAccountManager"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted at most once. Zeroing it keeps a repeated Dispose from
		/// deleting it again, and it is released before the base class disposes the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// Gives the base machinery the wrapped object's concrete class rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Validate runs inside the base-constructor call, so a mismatched handle throws before
		/// this object takes it on.
		/// </summary>
		public IInjectorAccountManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current native
			// frame. It is promoted to a global reference that lives as long as this wrapper, and
			// the local reference is freed at once so it does not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Zero until the first read of TelvilinBanners looks the id up. It is kept per instance
		/// because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_getTelvilinBanners;
		/// <summary>
		/// Shared by all implementations and built only on first request. The attribute on the
		/// interface member names GetGetTelvilinBannersHandler, and the runtime calls that method
		/// to get this delegate when it registers a managed implementation with Java.
		/// </summary>
		static Delegate cb_getTelvilinBanners;
#pragma warning disable 0169
		static Delegate GetGetTelvilinBannersHandler ()
		{
			if (cb_getTelvilinBanners == null)
				cb_getTelvilinBanners = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelvilinBanners);
			return cb_getTelvilinBanners;
		}

		/// <summary>
		/// Java-to-managed entry for getTelvilinBanners. It finds the managed object behind the
		/// Java peer without taking ownership of the incoming handle, reads the property, and
		/// returns a new local reference to a Java list. A null list comes back as a zero handle.
		/// </summary>
		static IntPtr n_GetTelvilinBanners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (__this.TelvilinBanners);
		}
#pragma warning restore 0169

		IntPtr id_getWalkthroughId;
		static Delegate cb_getWalkthroughId;
#pragma warning disable 0169
		static Delegate GetGetWalkthroughIdHandler ()
		{
			if (cb_getWalkthroughId == null)
				cb_getWalkthroughId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWalkthroughId);
			return cb_getWalkthroughId;
		}

		static IntPtr n_GetWalkthroughId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString returns a local reference that Java takes as the return value. A null
			// WalkthroughId comes back as a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.WalkthroughId);
		}
#pragma warning restore 0169

		IntPtr id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		static Delegate cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
#pragma warning disable 0169
		static Delegate GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler ()
		{
			if (cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == null)
				cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_);
			return cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		}

		/// <summary>
		/// Java-to-managed entry for addTelvilinBanner. Both handles are borrowed from the Java
		/// caller, so nothing is released here.
		/// </summary>
		static void n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java banner arrives as null, so implementations of AddTelvilinBanner must
			// accept null.
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTelvilinBanner (p0);
		}
#pragma warning restore 0169

		IntPtr id_isBannerDisplayed_Ljava_lang_String_;
		static Delegate cb_isBannerDisplayed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsBannerDisplayed_Ljava_lang_String_Handler ()
		{
			if (cb_isBannerDisplayed_Ljava_lang_String_ == null)
				cb_isBannerDisplayed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBannerDisplayed_Ljava_lang_String_);
			return cb_isBannerDisplayed_Ljava_lang_String_;
		}

		static bool n_IsBannerDisplayed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java text into a managed string. DoNotTransfer leaves the
			// argument reference with Java, and a zero handle gives null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed bool is handed straight back to Java as the jboolean result.
			bool __ret = __this.IsBannerDisplayed (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_saveDisplayedBanner_Ljava_lang_String_;
		static Delegate cb_saveDisplayedBanner_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveDisplayedBanner_Ljava_lang_String_Handler ()
		{
			if (cb_saveDisplayedBanner_Ljava_lang_String_ == null)
				cb_saveDisplayedBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveDisplayedBanner_Ljava_lang_String_);
			return cb_saveDisplayedBanner_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for saveDisplayedBanner. It has the same shape as the
		/// isBannerDisplayed callback but returns nothing.
		/// </summary>
		static void n_SaveDisplayedBanner_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveDisplayedBanner (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveTelvilinBanners_Ljava_util_List_;
		static Delegate cb_saveTelvilinBanners_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSaveTelvilinBanners_Ljava_util_List_Handler ()
		{
			if (cb_saveTelvilinBanners_Ljava_util_List_ == null)
				cb_saveTelvilinBanners_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveTelvilinBanners_Ljava_util_List_);
			return cb_saveTelvilinBanners_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed entry for saveTelvilinBanners. The incoming list handle stays owned by
		/// Java.
		/// </summary>
		static void n_SaveTelvilinBanners_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null list handle gives null despite the null-forgiving operator, so
			// SaveTelvilinBanners implementations can receive null.
			global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? p0 = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveTelvilinBanners (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveWalkthroughId_Ljava_lang_String_;
		static Delegate cb_saveWalkthroughId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveWalkthroughId_Ljava_lang_String_Handler ()
		{
			if (cb_saveWalkthroughId_Ljava_lang_String_ == null)
				cb_saveWalkthroughId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveWalkthroughId_Ljava_lang_String_);
			return cb_saveWalkthroughId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for saveWalkthroughId. The string is copied before the managed
		/// call, so the implementation never sees the Java handle.
		/// </summary>
		static void n_SaveWalkthroughId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveWalkthroughId (p0);
		}
#pragma warning restore 0169

		public global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? TelvilinBanners {
			get {
				// Looks the method id up only once per wrapper. Later reads reuse the cached id.
				if (id_getTelvilinBanners == IntPtr.Zero)
					id_getTelvilinBanners = JNIEnv.GetMethodID (class_ref, "getTelvilinBanners", "()Ljava/util/List;");
				// CallObjectMethod returns a new local reference. TransferLocalRef hands it to the
				// JavaList wrapper, so it is not deleted here, and a null Java list gives null.
				return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getTelvilinBanners), JniHandleOwnership.TransferLocalRef);
			}
		}

		public string? WalkthroughId {
			get {
				if (id_getWalkthroughId == IntPtr.Zero)
					id_getWalkthroughId = JNIEnv.GetMethodID (class_ref, "getWalkthroughId", "()Ljava/lang/String;");
				// GetString copies the returned Java string and releases its local reference
				// because of TransferLocalRef. A Java null gives null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWalkthroughId), JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner? p0)
		{
			if (id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == IntPtr.Zero)
				id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNIEnv.GetMethodID (class_ref, "addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V");
			// Holds the single JNI argument on the stack, so no heap allocation or freeing is
			// needed.
			JValue* __args = stackalloc JValue [1];
			// A null banner is passed as a zero handle, which Java receives as null. Otherwise the
			// banner's own handle is lent for the call, so no reference has to be freed
			// afterwards.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_, __args);
		}

		public unsafe bool IsBannerDisplayed (string? p0)
		{
			if (id_isBannerDisplayed_Ljava_lang_String_ == IntPtr.Zero)
				id_isBannerDisplayed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBannerDisplayed", "(Ljava/lang/String;)Z");
			// NewString makes a local reference to a new Java string. It must be deleted after the
			// call, as is done below, or local references build up in a long native frame.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isBannerDisplayed_Ljava_lang_String_, __args);
			// Java has either finished with the string or kept its own reference, so the local
			// reference can be freed once the call returns.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		public unsafe void SaveDisplayedBanner (string? p0)
		{
			if (id_saveDisplayedBanner_Ljava_lang_String_ == IntPtr.Zero)
				id_saveDisplayedBanner_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveDisplayedBanner", "(Ljava/lang/String;)V");
			// The same local-reference lifecycle as in IsBannerDisplayed: create the string, pass
			// it, then delete it after the void call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_saveDisplayedBanner_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		public unsafe void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? p0)
		{
			if (id_saveTelvilinBanners_Ljava_util_List_ == IntPtr.Zero)
				id_saveTelvilinBanners_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "saveTelvilinBanners", "(Ljava/util/List;)V");
			// ToLocalJniHandle gives a local reference to a Java list for p0's items. A null p0
			// gives a zero handle. The reference is deleted once Java returns.
			IntPtr native_p0 = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_saveTelvilinBanners_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		public unsafe void SaveWalkthroughId (string? p0)
		{
			if (id_saveWalkthroughId_Ljava_lang_String_ == IntPtr.Zero)
				id_saveWalkthroughId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveWalkthroughId", "(Ljava/lang/String;)V");
			// The walkthrough id is passed as a temporary Java string and released right after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_saveWalkthroughId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		/// <summary>
		/// Peer-member table keyed by the Java interface name. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/persistence/IInjectorAccountManager", typeof (IInjectorAccountManagerInvoker));
	}
}
