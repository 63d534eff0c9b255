/*
 * Exposes a Java preferences store to managed code, with members for a list of banner templates,
 * displayed-banner checks by hash id, and a walkthrough id. Each public virtual member turns its
 * arguments into JNI references, calls the matching Java method through _members, converts the
 * result back, and frees any local reference it created. Each member also has a cached delegate
 * and an n_ callback for the other direction: when Java calls the method on an instance of a
 * managed subclass, the callback finds the managed object, converts the Java arguments and runs
 * the override. Instance returns the store object that the Java class provides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Persistence.Prefs
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/persistence/prefs/InjectorSharedPrefsStorage", DoNotGenerateAcw = true)]
    public class InjectorSharedPrefsStorage : global::Com.Telvilin.Sdk.Core.Persistence.Prefs.SharedPrefsStorage, global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage
    {
        /// <summary>
        /// Handle of the Java class, resolved through _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
        /// binds, so the runtime can recognise managed subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// passed reference.
        /// </summary>
        protected InjectorSharedPrefsStorage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Holds the delegate built by the handler below; it stays null until Java first asks for
        /// it.
        /// </summary>
        static Delegate cb_getTelvilinBanners;
        /// <summary>
        /// Builds the marshalling delegate on first use and caches it. A managed subclass
        /// overriding TelvilinBanners is reached through this when Java calls getTelvilinBanners.
        /// </summary>
        static Delegate GetGetTelvilinBannersHandler()
        {
            if (cb_getTelvilinBanners == null)
                cb_getTelvilinBanners = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTelvilinBanners);
            return cb_getTelvilinBanners;
        }

        static IntPtr n_GetTelvilinBanners(IntPtr jnienv, IntPtr native__this)
        {
            // The reference to this belongs to the Java caller, so DoNotTransfer leaves it alone.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed list from the override is turned into a java.util.List local reference,
            // which is returned for Java to take over.
            return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle(__this.TelvilinBanners);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='getTelvilinBanners' and count(parameter)=0]"
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> TelvilinBanners
        {
            [global::Android.Runtime.Register("getTelvilinBanners", "()Ljava/util/List;", "GetGetTelvilinBannersHandler")]
            get
            {
                const string __id = "getTelvilinBanners.()Ljava/util/List;";
                // Called virtually only when this object's type is exactly this class and
                // non-virtually for a managed subclass, so base.TelvilinBanners inside an override
                // reaches the Java method instead of recursing; the returned java.util.List is
                // wrapped as an IList and takes over the local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getWalkthroughId;
        static Delegate GetGetWalkthroughIdHandler()
        {
            if (cb_getWalkthroughId == null)
                cb_getWalkthroughId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetWalkthroughId);
            return cb_getWalkthroughId;
        }

        static IntPtr n_GetWalkthroughId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new Java string for the Java caller to own.
            return JNIEnv.NewString(__this.WalkthroughId);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='getWalkthroughId' and count(parameter)=0]"
        public virtual unsafe string WalkthroughId
        {
            [global::Android.Runtime.Register("getWalkthroughId", "()Ljava/lang/String;", "GetGetWalkthroughIdHandler")]
            get
            {
                const string __id = "getWalkthroughId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetString reads the Java string and, because of TransferLocalRef, releases the
                // returned reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for addTelvilinBanner overrides; null until first requested.
        /// </summary>
        static Delegate cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
        static Delegate GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler()
        {
            if (cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ == null)
                cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_);
            return cb_addTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_;
        }

        static void n_AddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_(IntPtr jnienv, IntPtr native__this, IntPtr native_banner)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The banner argument stays owned by the Java caller, so it is wrapped without taking
            // the reference.
            var banner = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>(native_banner, JniHandleOwnership.DoNotTransfer);
            __this.AddTelvilinBanner(banner);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='addTelvilinBanner' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
        [global::Android.Runtime.Register("addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V", "GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler")]
        public virtual unsafe void AddTelvilinBanner(global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner banner)
        {
            const string __id = "addTelvilinBanner.(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V";
            var __args = stackalloc JniArgumentValue[1];
            // A null banner is passed as a Java null; otherwise the wrapper's existing handle is
            // used, so no local reference is created here and there is nothing to free afterwards.
            __args[0] = new JniArgumentValue((banner == null) ? IntPtr.Zero : ((global::Java.Lang.Object)banner).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_isBannerDisplayed_Ljava_lang_String_;
        static Delegate GetIsBannerDisplayed_Ljava_lang_String_Handler()
        {
            if (cb_isBannerDisplayed_Ljava_lang_String_ == null)
                cb_isBannerDisplayed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsBannerDisplayed_Ljava_lang_String_);
            return cb_isBannerDisplayed_Ljava_lang_String_;
        }

        static bool n_IsBannerDisplayed_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_hashId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string argument to a managed one without taking over the caller's
            // reference.
            var hashId = JNIEnv.GetString(native_hashId, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.IsBannerDisplayed(hashId);
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='isBannerDisplayed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("isBannerDisplayed", "(Ljava/lang/String;)Z", "GetIsBannerDisplayed_Ljava_lang_String_Handler")]
        public virtual unsafe bool IsBannerDisplayed(string hashId)
        {
            const string __id = "isBannerDisplayed.(Ljava/lang/String;)Z";
            // hashId becomes a Java string local reference, which must be released in finally
            // whether the call returns or throws.
            IntPtr native_hashId = JNIEnv.NewString(hashId);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_hashId);
                // The Java boolean comes back directly as a bool, so the result has no reference
                // to free.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_hashId);
            }
        }

        static Delegate cb_saveDisplayedBanner_Ljava_lang_String_;
        static Delegate GetSaveDisplayedBanner_Ljava_lang_String_Handler()
        {
            if (cb_saveDisplayedBanner_Ljava_lang_String_ == null)
                cb_saveDisplayedBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SaveDisplayedBanner_Ljava_lang_String_);
            return cb_saveDisplayedBanner_Ljava_lang_String_;
        }

        static void n_SaveDisplayedBanner_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_hashId)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The hash id is copied into a managed string; the Java caller keeps its own
            // reference.
            var hashId = JNIEnv.GetString(native_hashId, JniHandleOwnership.DoNotTransfer);
            __this.SaveDisplayedBanner(hashId);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='saveDisplayedBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("saveDisplayedBanner", "(Ljava/lang/String;)V", "GetSaveDisplayedBanner_Ljava_lang_String_Handler")]
        public virtual unsafe void SaveDisplayedBanner(string hashId)
        {
            const string __id = "saveDisplayedBanner.(Ljava/lang/String;)V";
            // Same pattern as IsBannerDisplayed: create the Java string, pass it as the only
            // argument, and delete it in finally.
            IntPtr native_hashId = JNIEnv.NewString(hashId);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_hashId);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_hashId);
            }
        }

        static Delegate cb_saveTelvilinBanners_Ljava_util_List_;
        static Delegate GetSaveTelvilinBanners_Ljava_util_List_Handler()
        {
            if (cb_saveTelvilinBanners_Ljava_util_List_ == null)
                cb_saveTelvilinBanners_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SaveTelvilinBanners_Ljava_util_List_);
            return cb_saveTelvilinBanners_Ljava_util_List_;
        }

        static void n_SaveTelvilinBanners_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_banners)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java list argument without taking over the reference, so the override
            // works on the caller's list through an IList.
            var banners = global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.FromJniHandle(native_banners, JniHandleOwnership.DoNotTransfer);
            __this.SaveTelvilinBanners(banners);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='saveTelvilinBanners' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner&gt;']]"
        [global::Android.Runtime.Register("saveTelvilinBanners", "(Ljava/util/List;)V", "GetSaveTelvilinBanners_Ljava_util_List_Handler")]
        public virtual unsafe void SaveTelvilinBanners(global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> banners)
        {
            const string __id = "saveTelvilinBanners.(Ljava/util/List;)V";
            // Converts the managed list into a java.util.List local reference; that reference is
            // only needed for the call, so it is deleted in finally once saveTelvilinBanners
            // returns or throws.
            IntPtr native_banners = JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner>.ToLocalJniHandle(banners);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_banners);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_banners);
            }
        }

        static Delegate cb_saveWalkthroughId_Ljava_lang_String_;
        static Delegate GetSaveWalkthroughId_Ljava_lang_String_Handler()
        {
            if (cb_saveWalkthroughId_Ljava_lang_String_ == null)
                cb_saveWalkthroughId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SaveWalkthroughId_Ljava_lang_String_);
            return cb_saveWalkthroughId_Ljava_lang_String_;
        }

        static void n_SaveWalkthroughId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_id)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.InjectorSharedPrefsStorage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The id string is read without taking over the Java caller's reference.
            var id = JNIEnv.GetString(native_id, JniHandleOwnership.DoNotTransfer);
            __this.SaveWalkthroughId(id);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='saveWalkthroughId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("saveWalkthroughId", "(Ljava/lang/String;)V", "GetSaveWalkthroughId_Ljava_lang_String_Handler")]
        public virtual unsafe void SaveWalkthroughId(string id)
        {
            const string __id = "saveWalkthroughId.(Ljava/lang/String;)V";
            // The id becomes a Java string local reference that is freed in finally, so repeated
            // saves do not leak references.
            IntPtr native_id = JNIEnv.NewString(id);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_id);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_id);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/class[@name='InjectorSharedPrefsStorage']/method[@name='getInstance' and count(parameter)=0]"
        public static unsafe global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage Instance
        {
            [global::Android.Runtime.Register("getInstance", "()Lcom/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage;", "GetGetInstanceHandler")]
            get
            {
                const string __id = "getInstance.()Lcom/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage;";
                // Calls the Java static getInstance and wraps the result as IInjectorPrefsStorage,
                // the type Java declares, so the object returned need not be an
                // InjectorSharedPrefsStorage; it takes over the local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// One table of JNI ids for the Java class, looked up from the signature strings above;
        /// every instance and static member here goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/injector/persistence/prefs/InjectorSharedPrefsStorage", typeof(InjectorSharedPrefsStorage));
    }
}
