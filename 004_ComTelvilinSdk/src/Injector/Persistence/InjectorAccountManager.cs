/*
 * Exposes a Java account-manager object to managed code. The static Instance getter fetches the
 * object returned by Java's getInstance. Each property or method then turns its arguments into JNI
 * values, calls the matching Java method through the shared _members table by its
 * name-and-signature key, and converts the result back. Every virtual member is paired with a
 * cached delegate, a handler factory and a static n_ callback, so Java can call into a managed
 * subclass that overrides it. Java strings and lists created for a call are freed in finally
 * blocks, while the callbacks only borrow Java's references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/persistence/InjectorAccountManager", DoNotGenerateAcw=true)]
	public class InjectorAccountManager : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager
	{
		/// <summary>
		/// Shared lookup table for the Java class, keyed by the "name.signature" strings used as
		/// __id below. It caches the class handle and the resolved method IDs, so each member looks
		/// up its Java method once and then reuses it. The type argument ties the table to this
		/// managed type, which is what lets it tell this exact type apart from a managed subclass.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/persistence/InjectorAccountManager", typeof (InjectorAccountManager));

		/// <summary>
		/// Raw JNI class handle, read from _members rather than looked up again, so it always
		/// refers to the same class the member calls use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table makes the base Java.Lang.Object machinery resolve members for
		/// this class rather than for its own type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper stands for, so it can separate an instance of exactly this type from a managed
		/// subclass when it chooses how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes over the handle and later frees it, or only borrows it. No public constructor is
		/// declared here, so managed code gets instances through Instance or by wrapping existing
		/// handles.
		/// </summary>
		protected InjectorAccountManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/injector/persistence/IInjectorAccountManager;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/injector/persistence/IInjectorAccountManager;";
			
				// This is a static call with no arguments, hence the null argument pointer. The
				// returned local reference is handed to GetObject with TransferLocalRef, so the
				// wrapper owns it and no DeleteLocalRef is needed here.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The result is typed as the interface, so callers get whatever managed peer the
				// runtime maps the Java object to, which need not be an InjectorAccountManager.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Caches the callback delegate once it is created. Keeping it in a static field keeps the
		/// delegate referenced for as long as Java may call through it.
		/// </summary>
		static Delegate cb_getTelvilinBanners;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on the getter when Java needs the native
		/// entry for getTelvilinBanners. JNINativeWrapper.CreateDelegate wraps n_GetTelvilinBanners
		/// with the runtime's handling for calls coming from Java. The null check means the
		/// delegate is built only once.
		/// </summary>
		static Delegate GetGetTelvilinBannersHandler ()
		{
			if (cb_getTelvilinBanners == null)
				cb_getTelvilinBanners = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelvilinBanners);
			return cb_getTelvilinBanners;
		}

		/// <summary>
		/// Entry point when Java calls getTelvilinBanners on a managed subclass. The peer lookup
		/// uses DoNotTransfer because Java still owns native__this.
		/// </summary>
		static IntPtr n_GetTelvilinBanners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle builds a new Java list local reference from the managed list. That
			// reference is the value Java receives as the method's return.
			return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (__this.TelvilinBanners);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='getTelvilinBanners' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> TelvilinBanners {
			[Register ("getTelvilinBanners", "()Ljava/util/List;", "GetGetTelvilinBannersHandler")]
			get {
				// The key is the Java method name plus its JNI signature. java/util/List carries
				// no element type, so TemplateBanner is applied only on the managed side, in
				// FromJniHandle.
				const string __id = "getTelvilinBanners.()Ljava/util/List;";
			
				// A virtual invoke, so a Java subclass override of getTelvilinBanners runs rather
				// than the base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// With TransferLocalRef, the list wrapper takes over the reference returned by the
				// call and is responsible for releasing it.
				return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same delegate cache as cb_getTelvilinBanners, used for getWalkthroughId.
		/// </summary>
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
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh Java string local reference from the managed override's
			// value, and that reference is returned to Java as the result.
			return JNIEnv.NewString (__this.WalkthroughId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='getWalkthroughId' and count(parameter)=0]"
		public unsafe virtual string WalkthroughId {
			[Register ("getWalkthroughId", "()Ljava/lang/String;", "GetGetWalkthroughIdHandler")]
			get {
				const string __id = "getWalkthroughId.()Ljava/lang/String;";
			
				// The call dispatches through _members exactly as TelvilinBanners does, but
				// returns a java.lang.String reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string. With TransferLocalRef,
				// it also deletes the returned reference, so nothing is left to free.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
#pragma warning disable 0169
		static Delegate GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler ()
		{
			if (cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == null)
				cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_);
			return cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
		}

		/// <summary>
		/// Java hands over both this and the banner as references it still owns, which is why both
		/// lookups below use DoNotTransfer.
		/// </summary>
		static void n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_banner)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> (native_banner, JniHandleOwnership.DoNotTransfer);
			__this.AddTelvilinBanner (banner);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='addTelvilinBanner' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
		[Register ("addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V", "GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler")]
		public unsafe virtual void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner)
		{
			const string __id = "addTelvilinBanner.(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V";

			var __args = stackalloc JniArgumentValue [1];
			// A null banner is passed as a zero handle, which Java sees as null. Otherwise the
			// banner's existing handle is passed as is. No new reference is created, so unlike the
			// string and list methods there is no finally block.
			__args [0] = new JniArgumentValue ((banner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) banner).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_isBannerDisplayed_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsBannerDisplayed_Ljava_lang_String_Handler ()
		{
			if (cb_isBannerDisplayed_Ljava_lang_String_ == null)
				cb_isBannerDisplayed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsBannerDisplayed_Ljava_lang_String_);
			return cb_isBannerDisplayed_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards isBannerDisplayed from Java to a managed override. The override's bool is
		/// returned directly as the JNI boolean result.
		/// </summary>
		static bool n_IsBannerDisplayed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hashId)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into a managed string. The Java reference stays
			// Java's, hence DoNotTransfer.
			string hashId = JNIEnv.GetString (native_hashId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsBannerDisplayed (hashId);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='isBannerDisplayed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isBannerDisplayed", "(Ljava/lang/String;)Z", "GetIsBannerDisplayed_Ljava_lang_String_Handler")]
		public unsafe virtual bool IsBannerDisplayed (string hashId)
		{
			// The Java string is created before the try, so the finally runs only once a reference
			// exists. It is deleted whether the Java call returns or throws, which stops repeated
			// calls from filling the local-reference table.
			IntPtr native_hashId = JNIEnv.NewString (hashId);
			try {
				const string __id = "isBannerDisplayed.(Ljava/lang/String;)Z";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hashId);
				// A boolean comes back as a plain value, so the argument string is the only
				// reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_hashId);
			}
		}

		static Delegate cb_saveDisplayedBanner_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveDisplayedBanner_Ljava_lang_String_Handler ()
		{
			if (cb_saveDisplayedBanner_Ljava_lang_String_ == null)
				cb_saveDisplayedBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveDisplayedBanner_Ljava_lang_String_);
			return cb_saveDisplayedBanner_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as n_IsBannerDisplayed, but with no return value.
		/// </summary>
		static void n_SaveDisplayedBanner_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hashId)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hashId = JNIEnv.GetString (native_hashId, JniHandleOwnership.DoNotTransfer);
			__this.SaveDisplayedBanner (hashId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='saveDisplayedBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveDisplayedBanner", "(Ljava/lang/String;)V", "GetSaveDisplayedBanner_Ljava_lang_String_Handler")]
		public unsafe virtual void SaveDisplayedBanner (string hashId)
		{
			// Same lifetime rule as IsBannerDisplayed: the string is created here and freed in the
			// finally.
			IntPtr native_hashId = JNIEnv.NewString (hashId);
			try {
				const string __id = "saveDisplayedBanner.(Ljava/lang/String;)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hashId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hashId);
			}
		}

		static Delegate cb_saveTelvilinBanners_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSaveTelvilinBanners_Ljava_util_List_Handler ()
		{
			if (cb_saveTelvilinBanners_Ljava_util_List_ == null)
				cb_saveTelvilinBanners_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveTelvilinBanners_Ljava_util_List_);
			return cb_saveTelvilinBanners_Ljava_util_List_;
		}

		static void n_SaveTelvilinBanners_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_banners)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's list argument for the override without taking ownership of Java's
			// reference.
			global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> banners = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle (native_banners, JniHandleOwnership.DoNotTransfer);
			__this.SaveTelvilinBanners (banners);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='saveTelvilinBanners' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner&gt;']]"
		[Register ("saveTelvilinBanners", "(Ljava/util/List;)V", "GetSaveTelvilinBanners_Ljava_util_List_Handler")]
		public unsafe virtual void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> banners)
		{
			// ToLocalJniHandle builds a Java list local reference from the managed banners. The
			// finally below deletes it after the call, including when the call throws.
			IntPtr native_banners = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle (banners);
			try {
				const string __id = "saveTelvilinBanners.(Ljava/util/List;)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_banners);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_banners);
			}
		}

		static Delegate cb_saveWalkthroughId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveWalkthroughId_Ljava_lang_String_Handler ()
		{
			if (cb_saveWalkthroughId_Ljava_lang_String_ == null)
				cb_saveWalkthroughId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveWalkthroughId_Ljava_lang_String_);
			return cb_saveWalkthroughId_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards saveWalkthroughId from Java, borrowing both references as the other callbacks
		/// do.
		/// </summary>
		static void n_SaveWalkthroughId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.InjectorAccountManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
			__this.SaveWalkthroughId (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/class[@name='InjectorAccountManager']/method[@name='saveWalkthroughId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveWalkthroughId", "(Ljava/lang/String;)V", "GetSaveWalkthroughId_Ljava_lang_String_Handler")]
		public unsafe virtual void SaveWalkthroughId (string id)
		{
			// The id string follows the same create, call, delete-in-finally order as the other
			// string-taking methods.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				const string __id = "saveWalkthroughId.(Ljava/lang/String;)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_id);
			}
		}

	}
}
