namespace Com.Telvilin.Sdk.Injector.Callback {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/callback/OnInjectorListener", "", "Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker")]
	public interface IOnInjectorListener : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']/method[@name='onDeepLink' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.injector.callback.InjectorSource'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onDeepLink", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z", "GetOnDeepLink_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker, RenbeTia")]
		bool OnDeepLink (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.callback']/interface[@name='OnInjectorListener']/method[@name='onOpenUrl' and count(parameter)=2 and parameter[1][@type='com.telvilin.sdk.injector.callback.InjectorSource'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onOpenUrl", "(Lcom/telvilin/sdk/injector/callback/InjectorSource;Ljava/lang/String;)Z", "GetOnOpenUrl_Lcom_telvilin_sdk_injector_callback_InjectorSource_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Callback.IOnInjectorListenerInvoker, RenbeTia")]
		bool OnOpenUrl (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1);
	}
}
namespace Com.Telvilin.Sdk.Injector.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/persistence/IInjectorAccountManager", "", "Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker")]
	public interface IInjectorAccountManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='addTelvilinBanner' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
		[global::Android.Runtime.Register ("addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V", "GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='isBannerDisplayed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isBannerDisplayed", "(Ljava/lang/String;)Z", "GetIsBannerDisplayed_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		bool IsBannerDisplayed (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveDisplayedBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveDisplayedBanner", "(Ljava/lang/String;)V", "GetSaveDisplayedBanner_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveDisplayedBanner (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveTelvilinBanners' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner&gt;']]"
		[global::Android.Runtime.Register ("saveTelvilinBanners", "(Ljava/util/List;)V", "GetSaveTelvilinBanners_Ljava_util_List_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/method[@name='saveWalkthroughId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveWalkthroughId", "(Ljava/lang/String;)V", "GetSaveWalkthroughId_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
		void SaveWalkthroughId (string p0);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/property[@name='telvilinBanners' and count(getter)=1 and count(setter)=0]"
		global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> TelvilinBanners {
			// The Java name and descriptor here are identical to the getter on
			// IInjectorPrefsStorage. Only the invoker type in the connector string differs. When
			// copying between the two interfaces, update that type name, or the handler is looked
			// up on the wrong invoker.
			[global::Android.Runtime.Register ("getTelvilinBanners", "()Ljava/util/List;", "GetGetTelvilinBannersHandler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence']/interface[@name='IInjectorAccountManager']/property[@name='walkthroughId' and count(getter)=1 and count(setter)=0]"
		string WalkthroughId {
			// "()Ljava/lang/String;" returns a Java String reference, which may be null. Callers
			// should not assume a non-null C# string.
			[global::Android.Runtime.Register ("getWalkthroughId", "()Ljava/lang/String;", "GetGetWalkthroughIdHandler:Com.Telvilin.Sdk.Injector.Persistence.IInjectorAccountManagerInvoker, RenbeTia")]
			get;
		}
	}
}
