/*
 * Wraps any Java object that implements the prefs-storage interface, so managed code can use it as
 * IInjectorPrefsStorage. The constructor checks that the handle is of that type and keeps a global
 * reference to the object's own runtime class. Each member looks up its Java method ID against
 * that class on first use, caches it in an instance field and calls through JNIEnv. Strings and
 * lists passed to Java become local references that are deleted after the call. The static cb_
 * fields, handler factories and n_ callbacks handle the other direction, letting Java reach a
 * managed implementation of the interface.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Injector.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']"
	[Register ("com/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage", DoNotGenerateAcw=true)]
	internal class IInjectorPrefsStorageInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage {
		/// <summary>
		/// Peer table for the interface type. Here it provides the interface's class handle for the
		/// type check in Validate and the managed type for ThresholdType. The calls themselves go
		/// through class_ref and the per-instance method IDs.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage", typeof (IInjectorPrefsStorageInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, set in the constructor and
		/// released in Dispose. Method IDs are looked up against it, so they resolve to the methods
		/// this object's class actually has. It must be global because a local reference would stop
		/// being valid after the constructor returns.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Handle of the interface class itself. Validate uses it only to check that a handle
		/// implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's concrete class, not the interface, so the runtime's dispatch checks
		/// use the real class of the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing or a new managed peer for handle, with transfer deciding who frees
		/// the handle. The result is typed as the interface, so it need not be an invoker.
		/// </summary>
		public static new global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage>(handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base argument list, so it runs before the base
		/// constructor. A handle whose object does not implement the interface therefore throws
		/// InvalidCastException before any wrapper takes ownership of it. The message names the
		/// object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.injector.persistence.prefs.IInjectorPrefsStorage"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base disposal. Zeroing it means a second Dispose skips
		/// the delete instead of freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is already set here because the base constructor has run. GetObjectClass returns
		/// a local reference, which is promoted to a global one and then deleted at once, leaving a
		/// single reference to manage.
		/// </summary>
		public IInjectorPrefsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache used when Java calls getTelvilinBanners on a managed implementation. The
		/// handler below fills it once.
		/// </summary>
		static Delegate cb_getTelvilinBanners;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached one after that, so every
		/// registration shares a single delegate.
		/// </summary>
		static Delegate GetGetTelvilinBannersHandler ()
		{
			if (cb_getTelvilinBanners == null)
				cb_getTelvilinBanners = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelvilinBanners);
			return cb_getTelvilinBanners;
		}

		static IntPtr n_GetTelvilinBanners (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to Java, hence DoNotTransfer. The ! asserts that a managed peer
			// exists for it.
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (__this.TelvilinBanners);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID, where zero means not looked up yet. It is
		/// stored per instance because it is resolved against this object's own class, which can
		/// differ between invokers.
		/// </summary>
		IntPtr id_getTelvilinBanners;
		public global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>? TelvilinBanners {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='getTelvilinBanners' and count(parameter)=0]"
			get {
				if (id_getTelvilinBanners == IntPtr.Zero)
					id_getTelvilinBanners = JNIEnv.GetMethodID (class_ref, "getTelvilinBanners", "()Ljava/util/List;");
				// CallObjectMethod returns a local reference, and FromJniHandle takes it over
				// through TransferLocalRef, so no separate delete follows.
				return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTelvilinBanners), JniHandleOwnership.TransferLocalRef)!;
			}
		}

#pragma warning disable 0169
		static Delegate cb_getWalkthroughId;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetWalkthroughIdHandler ()
		{
			if (cb_getWalkthroughId == null)
				cb_getWalkthroughId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWalkthroughId);
			return cb_getWalkthroughId;
		}

		static IntPtr n_GetWalkthroughId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.WalkthroughId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getWalkthroughId, filled on first read in the same way as
		/// id_getTelvilinBanners.
		/// </summary>
		IntPtr id_getWalkthroughId;
		public string? WalkthroughId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='getWalkthroughId' and count(parameter)=0]"
			get {
				if (id_getWalkthroughId == IntPtr.Zero)
					id_getWalkthroughId = JNIEnv.GetMethodID (class_ref, "getWalkthroughId", "()Ljava/lang/String;");
				// GetString copies the result into a managed string and frees the returned
				// reference because of TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWalkthroughId), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler ()
		{
			if (cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == null)
				cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_);
			return cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		}

		static void n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The banner argument is borrowed from Java and passed on as is. The nullable type
			// allows for a null banner reaching the implementation.
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner? p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTelvilinBanner (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for addTelvilinBanner. The signature string must match the Java
		/// declaration exactly, or GetMethodID finds no method.
		/// </summary>
		IntPtr id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		public unsafe void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner? p0)
		{
			if (id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == IntPtr.Zero)
				id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNIEnv.GetMethodID (class_ref, "addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V");
			JValue* __args = stackalloc JValue [1];
			// Passes the banner's existing handle, or zero for null. No new reference is created,
			// so nothing needs deleting after the call.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_, __args);
		}

#pragma warning disable 0169
		static Delegate cb_isBannerDisplayed_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetIsBannerDisplayed_Ljava_lang_String_Handler ()
		{
			if (cb_isBannerDisplayed_Ljava_lang_String_ == null)
				cb_isBannerDisplayed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBannerDisplayed_Ljava_lang_String_);
			return cb_isBannerDisplayed_Ljava_lang_String_;
		}

		static bool n_IsBannerDisplayed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsBannerDisplayed (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isBannerDisplayed_Ljava_lang_String_;
		/// <summary>
		/// Every string-taking method here follows the same order: look up the method ID once,
		/// create a Java string for the argument, make the call, then delete that string's local
		/// reference.
		/// </summary>
		public unsafe bool IsBannerDisplayed (string? p0)
		{
			if (id_isBannerDisplayed_Ljava_lang_String_ == IntPtr.Zero)
				id_isBannerDisplayed_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isBannerDisplayed", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is kept in __ret so that the argument reference can be deleted before the
			// method returns.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isBannerDisplayed_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_saveDisplayedBanner_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSaveDisplayedBanner_Ljava_lang_String_Handler ()
		{
			if (cb_saveDisplayedBanner_Ljava_lang_String_ == null)
				cb_saveDisplayedBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveDisplayedBanner_Ljava_lang_String_);
			return cb_saveDisplayedBanner_Ljava_lang_String_;
		}

		static void n_SaveDisplayedBanner_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveDisplayedBanner (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveDisplayedBanner_Ljava_lang_String_;
		/// <summary>
		/// Same sequence as IsBannerDisplayed, calling a void method instead of a boolean one.
		/// </summary>
		public unsafe void SaveDisplayedBanner (string? p0)
		{
			if (id_saveDisplayedBanner_Ljava_lang_String_ == IntPtr.Zero)
				id_saveDisplayedBanner_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveDisplayedBanner", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_saveDisplayedBanner_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate cb_saveTelvilinBanners_Ljava_util_List_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSaveTelvilinBanners_Ljava_util_List_Handler ()
		{
			if (cb_saveTelvilinBanners_Ljava_util_List_ == null)
				cb_saveTelvilinBanners_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveTelvilinBanners_Ljava_util_List_);
			return cb_saveTelvilinBanners_Ljava_util_List_;
		}

		static void n_SaveTelvilinBanners_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list wrapper borrows Java's reference and is handed straight to the
			// implementation. Its elements are typed as nullable TemplateBanner.
			global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner?>? p0 = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveTelvilinBanners (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveTelvilinBanners_Ljava_util_List_;
		/// <summary>
		/// Follows the same pattern as the string methods, but converts a list instead.
		/// </summary>
		public unsafe void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner?>? p0)
		{
			if (id_saveTelvilinBanners_Ljava_util_List_ == IntPtr.Zero)
				id_saveTelvilinBanners_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "saveTelvilinBanners", "(Ljava/util/List;)V");
			// ToLocalJniHandle builds a Java list local reference from the managed list. It is
			// deleted right after CallVoidMethod.
			IntPtr native_p0 = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_saveTelvilinBanners_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate cb_saveWalkthroughId_Ljava_lang_String_;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSaveWalkthroughId_Ljava_lang_String_Handler ()
		{
			if (cb_saveWalkthroughId_Ljava_lang_String_ == null)
				cb_saveWalkthroughId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveWalkthroughId_Ljava_lang_String_);
			return cb_saveWalkthroughId_Ljava_lang_String_;
		}

		static void n_SaveWalkthroughId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveWalkthroughId (p0);
		}
#pragma warning restore 0169

		IntPtr id_saveWalkthroughId_Ljava_lang_String_;
		/// <summary>
		/// Same order as the other string-taking methods: cached method ID, new Java string, call,
		/// then DeleteLocalRef on that string.
		/// </summary>
		public unsafe void SaveWalkthroughId (string? p0)
		{
			if (id_saveWalkthroughId_Ljava_lang_String_ == IntPtr.Zero)
				id_saveWalkthroughId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "saveWalkthroughId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_saveWalkthroughId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
