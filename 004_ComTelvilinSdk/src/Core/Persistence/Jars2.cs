/*
 * Declares C# bindings for a set of Java interfaces from an Android SDK, so .NET code can call
 * into Java objects and Java code can call implementations written in C#. They cover auth token
 * and API key storage, client storage, event batching settings and storage, stored banners and
 * walkthrough IDs, UI callbacks for close, deep link and URL actions, business credentials, and a
 * cached response with its update time. The interfaces hold no state and expect no order of calls.
 * Every interface and member carries a Register attribute that ties it to a Java type or method by
 * name and JNI type descriptor. Token and SynalterResponse each appear in more than one interface,
 * so those Java class paths recur in several descriptors.
 */
namespace Com.Telvilin.Sdk.Core.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/IAuthAccountManager", "", "Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker")]
	public interface IAuthAccountManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/method[@name='clearToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearToken", "()V", "GetClearTokenHandler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
		void ClearToken ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/method[@name='setAuthToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAuthToken", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetAuthToken_Ljava_lang_String_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
		void SetAuthToken (string p0, string p1);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/property[@name='apiKey' and count(getter)=1 and count(setter)=0]"
		string ApiKey {
			// Only a getter is registered, so the C# property is read-only. The descriptor
			// "()Ljava/lang/String;" means no arguments and a java.lang.String result, which the
			// binding surfaces as a C# string. Adding a setter would need a matching Java
			// setApiKey method and its own Register attribute on a set accessor. The setter's
			// descriptor would be "(Ljava/lang/String;)V".
			[global::Android.Runtime.Register ("getApiKey", "()Ljava/lang/String;", "GetGetApiKeyHandler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/property[@name='signedIn' and count(getter)=1 and count(setter)=0]"
		bool IsSignedIn {
			// The JNI descriptor "()Z" is a no-argument method returning a Java boolean, which
			// maps to C# bool. The Java method is found by the first Register argument,
			// "isSignedIn", and not by the C# property name. Renaming IsSignedIn on the C# side
			// therefore does not change which Java method is called.
			[global::Android.Runtime.Register ("isSignedIn", "()Z", "GetIsSignedInHandler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/property[@name='tokenExpiring' and count(getter)=1 and count(setter)=0]"
		bool IsTokenExpiring {
			// Like IsSignedIn, this is a no-argument boolean read ("()Z"). No time or threshold is
			// passed in, so whatever decides that the token is expiring lives entirely in the Java
			// implementation. The C# caller only sees the resulting true or false.
			[global::Android.Runtime.Register ("isTokenExpiring", "()Z", "GetIsTokenExpiringHandler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IAuthAccountManager']/property[@name='token' and count(getter)=1 and count(setter)=1]"
		global::Com.Telvilin.Sdk.Core.Model.Token Token {
			// In "()Lcom/telvilin/sdk/core/model/Token;" the L...; form names an object type, with
			// slashes in place of dots in the package path. This path must match the Java class
			// that the C# Token binding is registered for. IProfilePrefsStorage.ReadBusinessToken
			// uses the same class path.
			[global::Android.Runtime.Register ("getToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetGetTokenHandler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
			get;
			// The setter descriptor "(Lcom/telvilin/sdk/core/model/Token;)V" takes one Token and
			// returns void. It uses the same type the getter returns, so a value read from Token
			// can be written straight back. ClearToken is a separate Java method with its own
			// registration, and it is not routed through this setter.
			[global::Android.Runtime.Register ("setToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSetToken_Lcom_telvilin_sdk_core_model_Token_Handler:Com.Telvilin.Sdk.Core.Persistence.IAuthAccountManagerInvoker, RenbeTia")]
			set;
		}
	}
}
namespace Com.Telvilin.Sdk.Core.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IClientStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/core/persistence/IClientStorage", "", "Com.Telvilin.Sdk.Core.Persistence.IClientStorageInvoker")]
	public interface IClientStorage : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IClientStorage']/method[@name='saveClient' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.client.persistence.Client']]"
		[global::Android.Runtime.Register ("saveClient", "(Lcom/telvilin/sdk/client/persistence/Client;)Lcom/telvilin/sdk/core/persistence/sqllite/DbClient;", "GetSaveClient_Lcom_telvilin_sdk_client_persistence_Client_Handler:Com.Telvilin.Sdk.Core.Persistence.IClientStorageInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient SaveClient (global::Com.Telvilin.Sdk.Client.Persistence.Client p0);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.core.persistence']/interface[@name='IClientStorage']/property[@name='client' and count(getter)=1 and count(setter)=0]"
		global::Com.Telvilin.Sdk.Core.Persistence.Sqllite.DbClient Client {
			// Only a getter is registered, so reading goes through this property while writing
			// goes through SaveClient. SaveClient takes a Client from the client.persistence
			// package and returns a DbClient from core.persistence.sqllite. This getter returns
			// that same DbClient type, as its descriptor
			// "()Lcom/telvilin/sdk/core/persistence/sqllite/DbClient;" shows.
			[global::Android.Runtime.Register ("getClient", "()Lcom/telvilin/sdk/core/persistence/sqllite/DbClient;", "GetGetClientHandler:Com.Telvilin.Sdk.Core.Persistence.IClientStorageInvoker, RenbeTia")]
			get;
		}
	}
}
namespace Com.Telvilin.Sdk.Event.Config {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/config/IEventSDKConfig", "", "Com.Telvilin.Sdk.Event.Config.IEventSDKConfigInvoker")]
	public interface IEventSDKConfig : global::Com.Telvilin.Sdk.Core.Config.IServiceConfig {

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/property[@name='autoFlushTimeoutMs' and count(getter)=1 and count(setter)=0]"
		int AutoFlushTimeoutMs {
			// IEventSDKConfig extends IServiceConfig, so an implementation must also provide
			// IServiceConfig's members as well as the three read-only values declared here. The
			// descriptor "()I" is a Java int, a 32-bit signed value that maps to C# int. The value
			// can therefore be anywhere from -2147483648 to 2147483647, and this interface applies
			// no range check.
			[global::Android.Runtime.Register ("getAutoFlushTimeoutMs", "()I", "GetGetAutoFlushTimeoutMsHandler:Com.Telvilin.Sdk.Event.Config.IEventSDKConfigInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/property[@name='batchMaxSize' and count(getter)=1 and count(setter)=0]"
		int BatchMaxSize {
			// This is a plain Java int getter ("()I") with no setter registered, so the value can
			// only be read through the binding. Nothing in this interface links BatchMaxSize to
			// BatchMinSize. Any rule between them, such as the minimum not exceeding the maximum,
			// would have to be kept by the implementation.
			[global::Android.Runtime.Register ("getBatchMaxSize", "()I", "GetGetBatchMaxSizeHandler:Com.Telvilin.Sdk.Event.Config.IEventSDKConfigInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/property[@name='batchMinSize' and count(getter)=1 and count(setter)=0]"
		int BatchMinSize {
			// BatchMinSize has the same shape as BatchMaxSize: a read-only Java int exposed as a
			// C# int. It is listed separately because each Java getter needs its own Register
			// attribute and handler name. A value of zero or below is not rejected at this level.
			[global::Android.Runtime.Register ("getBatchMinSize", "()I", "GetGetBatchMinSizeHandler:Com.Telvilin.Sdk.Event.Config.IEventSDKConfigInvoker, RenbeTia")]
			get;
		}
	}
}
namespace Com.Telvilin.Sdk.Event.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/persistence/IEventsStorage", "", "Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker")]
	public interface IEventsStorage : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/method[@name='addUniqueEvent' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.Event']]"
		[global::Android.Runtime.Register ("addUniqueEvent", "(Lcom/telvilin/sdk/event/Event;)Z", "GetAddUniqueEvent_Lcom_telvilin_sdk_event_Event_Handler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
		bool AddUniqueEvent (global::Com.Telvilin.Sdk.Event.Event p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/method[@name='getEvents' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getEvents", "(I)Ljava/util/List;", "GetGetEvents_IHandler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
		global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> GetEvents (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/method[@name='removeEvent' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.persistence.sqllite.DbEvent']]"
		[global::Android.Runtime.Register ("removeEvent", "(Lcom/telvilin/sdk/event/persistence/sqllite/DbEvent;)V", "GetRemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_Handler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
		void RemoveEvent (global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/method[@name='removeEvents' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.event.persistence.sqllite.DbEvent&gt;']]"
		[global::Android.Runtime.Register ("removeEvents", "(Ljava/util/List;)V", "GetRemoveEvents_Ljava_util_List_Handler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
		void RemoveEvents (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> p0);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/property[@name='eventCount' and count(getter)=1 and count(setter)=0]"
		long EventCount {
			// The descriptor "()J" is a Java long, a 64-bit value that maps to C# long. GetEvents
			// takes an int ("(I)"), so passing a count from here as that argument needs a
			// narrowing cast. For example, an EventCount of 3000000000 does not fit in an int.
			[global::Android.Runtime.Register ("getEventCount", "()J", "GetGetEventCountHandler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.event.persistence']/interface[@name='IEventsStorage']/property[@name='events' and count(getter)=1 and count(setter)=0]"
		global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> Events {
			// This getter binds to the Java name "getEvents", the same name GetEvents(int) uses;
			// Java tells the two overloads apart only by their descriptors, "()Ljava/util/List;"
			// and "(I)Ljava/util/List;". The C# side avoids a clash by exposing one as a property
			// and the other as a method. The descriptor carries only java.util.List with no
			// element type. DbEvent as the element type therefore comes only from the C#
			// declaration.
			[global::Android.Runtime.Register ("getEvents", "()Ljava/util/List;", "GetGetEventsHandler:Com.Telvilin.Sdk.Event.Persistence.IEventsStorageInvoker, RenbeTia")]
			get;
		}
	}
}
namespace Com.Telvilin.Sdk.Injector.Net.Exception {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.net.exception']/interface[@name='Validable']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/exception/Validable", "", "Com.Telvilin.Sdk.Injector.Net.Exception.IValidableInvoker")]
	public interface IValidable : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.net.exception']/interface[@name='Validable']/method[@name='validate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("validate", "()V", "GetValidateHandler:Com.Telvilin.Sdk.Injector.Net.Exception.IValidableInvoker, RenbeTia")]
		void Validate ();
	}
}
namespace Com.Telvilin.Sdk.Injector.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage", "", "Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker")]
	public interface IInjectorPrefsStorage : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='addTelvilinBanner' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner']]"
		[global::Android.Runtime.Register ("addTelvilinBanner", "(Lcom/telvilin/sdk/injector/net/model/push/banner/TemplateBanner;)V", "GetAddTelvilinBanner_Lcom_telvilin_sdk_injector_net_model_push_banner_TemplateBanner_Handler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
		void AddTelvilinBanner (global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='isBannerDisplayed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isBannerDisplayed", "(Ljava/lang/String;)Z", "GetIsBannerDisplayed_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
		bool IsBannerDisplayed (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='saveDisplayedBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveDisplayedBanner", "(Ljava/lang/String;)V", "GetSaveDisplayedBanner_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
		void SaveDisplayedBanner (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='saveTelvilinBanners' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.injector.net.model.push.banner.TemplateBanner&gt;']]"
		[global::Android.Runtime.Register ("saveTelvilinBanners", "(Ljava/util/List;)V", "GetSaveTelvilinBanners_Ljava_util_List_Handler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
		void SaveTelvilinBanners (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/method[@name='saveWalkthroughId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveWalkthroughId", "(Ljava/lang/String;)V", "GetSaveWalkthroughId_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
		void SaveWalkthroughId (string p0);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/property[@name='telvilinBanners' and count(getter)=1 and count(setter)=0]"
		global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Push.Banner.TemplateBanner> TelvilinBanners {
			// The third argument is "HandlerMethod:Type, Assembly". The type and the assembly name
			// RenbeTia must match the built assembly exactly. Renaming either breaks handler
			// lookup at runtime.
			[global::Android.Runtime.Register ("getTelvilinBanners", "()Ljava/util/List;", "GetGetTelvilinBannersHandler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']/property[@name='walkthroughId' and count(getter)=1 and count(setter)=0]"
		string WalkthroughId {
			// Only a getter is registered, so WalkthroughId is read-only here. The value is
			// written through SaveWalkthroughId(string), which is a separate Java method with its
			// own descriptor, "(Ljava/lang/String;)V". It is not a property setter.
			[global::Android.Runtime.Register ("getWalkthroughId", "()Ljava/lang/String;", "GetGetWalkthroughIdHandler:Com.Telvilin.Sdk.Injector.Persistence.Prefs.IInjectorPrefsStorageInvoker, RenbeTia")]
			get;
		}
	}
}
namespace Com.Telvilin.Sdk.Injector.UI {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.ui']/interface[@name='IInjectorContext']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/ui/IInjectorContext", "", "Com.Telvilin.Sdk.Injector.UI.IInjectorContextInvoker")]
	public interface IInjectorContext : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui']/interface[@name='IInjectorContext']/method[@name='onCloseButtonClicked' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onCloseButtonClicked", "()V", "GetOnCloseButtonClickedHandler:Com.Telvilin.Sdk.Injector.UI.IInjectorContextInvoker, RenbeTia")]
		void OnCloseButtonClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui']/interface[@name='IInjectorContext']/method[@name='onDeepLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onDeepLink", "(Ljava/lang/String;)V", "GetOnDeepLink_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.UI.IInjectorContextInvoker, RenbeTia")]
		void OnDeepLink (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui']/interface[@name='IInjectorContext']/method[@name='onOpenUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onOpenUrl", "(Ljava/lang/String;)V", "GetOnOpenUrl_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Injector.UI.IInjectorContextInvoker, RenbeTia")]
		void OnOpenUrl (string p0);
	}
}
namespace Com.Telvilin.Sdk.Profile.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/persistence/prefs/IProfilePrefsStorage", "", "Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorageInvoker")]
	public interface IProfilePrefsStorage : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']/method[@name='readBusinessApiKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readBusinessApiKey", "()Ljava/lang/String;", "GetReadBusinessApiKeyHandler:Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorageInvoker, RenbeTia")]
		string ReadBusinessApiKey ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']/method[@name='readBusinessToken' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readBusinessToken", "()Lcom/telvilin/sdk/core/model/Token;", "GetReadBusinessTokenHandler:Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorageInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Core.Model.Token ReadBusinessToken ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']/method[@name='saveBusinessApiKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("saveBusinessApiKey", "(Ljava/lang/String;)V", "GetSaveBusinessApiKey_Ljava_lang_String_Handler:Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorageInvoker, RenbeTia")]
		void SaveBusinessApiKey (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.persistence.prefs']/interface[@name='IProfilePrefsStorage']/method[@name='saveBusinessToken' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Token']]"
		[global::Android.Runtime.Register ("saveBusinessToken", "(Lcom/telvilin/sdk/core/model/Token;)V", "GetSaveBusinessToken_Lcom_telvilin_sdk_core_model_Token_Handler:Com.Telvilin.Sdk.Profile.Persistence.Prefs.IProfilePrefsStorageInvoker, RenbeTia")]
		void SaveBusinessToken (global::Com.Telvilin.Sdk.Core.Model.Token p0);
	}
}
namespace Com.Telvilin.Sdk.Synalter.Persistence {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/interface[@name='ISynalterAccountManager']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/ISynalterAccountManager", "", "Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManagerInvoker")]
	public interface ISynalterAccountManager : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/interface[@name='ISynalterAccountManager']/property[@name='cacheTimeExpired' and count(getter)=1 and count(setter)=0]"
		bool IsCacheTimeExpired {
			// This is a no-argument Java boolean ("()Z"). No current time or cache lifetime is
			// passed in, so the Java implementation decides what counts as expired, and the C#
			// side only reads the result. The interface declares nothing besides this flag and the
			// SynalterResponse property.
			[global::Android.Runtime.Register ("isCacheTimeExpired", "()Z", "GetIsCacheTimeExpiredHandler:Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManagerInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence']/interface[@name='ISynalterAccountManager']/property[@name='synalterResponse' and count(getter)=1 and count(setter)=1]"
		global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse SynalterResponse {
			// The getter and setter pair for SynalterResponse binds to two distinct Java methods.
			// Both descriptors must name the same class path,
			// com/telvilin/sdk/synalter/model/SynalterResponse.
			[global::Android.Runtime.Register ("getSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;", "GetGetSynalterResponseHandler:Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManagerInvoker, RenbeTia")]
			get;
			// The same SynalterResponse class path also appears in the descriptors of
			// ISynalterPrefsStorage.ReadSynalterResponse and SaveSynalterResponse, and in
			// IOnDataProvided.OnDataProvided. Renaming or moving that Java class means updating
			// every one of these Register strings, not just this getter and setter pair. Any one
			// left behind would fail when that method is looked up at runtime.
			[global::Android.Runtime.Register ("setSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetSetSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler:Com.Telvilin.Sdk.Synalter.Persistence.ISynalterAccountManagerInvoker, RenbeTia")]
			set;
		}
	}
}
namespace Com.Telvilin.Sdk.Synalter.Persistence.Prefs {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/interface[@name='ISynalterPrefsStorage']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/persistence/prefs/ISynalterPrefsStorage", "", "Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorageInvoker")]
	public interface ISynalterPrefsStorage : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/interface[@name='ISynalterPrefsStorage']/method[@name='readLastSynalterUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readLastSynalterUpdate", "()J", "GetReadLastSynalterUpdateHandler:Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorageInvoker, RenbeTia")]
		long ReadLastSynalterUpdate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/interface[@name='ISynalterPrefsStorage']/method[@name='readSynalterResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readSynalterResponse", "()Lcom/telvilin/sdk/synalter/model/SynalterResponse;", "GetReadSynalterResponseHandler:Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorageInvoker, RenbeTia")]
		global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse ReadSynalterResponse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/interface[@name='ISynalterPrefsStorage']/method[@name='saveLastSynalterUpdate' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("saveLastSynalterUpdate", "(J)V", "GetSaveLastSynalterUpdate_JHandler:Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorageInvoker, RenbeTia")]
		void SaveLastSynalterUpdate (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.persistence.prefs']/interface[@name='ISynalterPrefsStorage']/method[@name='saveSynalterResponse' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.synalter.model.SynalterResponse']]"
		[global::Android.Runtime.Register ("saveSynalterResponse", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetSaveSynalterResponse_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler:Com.Telvilin.Sdk.Synalter.Persistence.Prefs.ISynalterPrefsStorageInvoker, RenbeTia")]
		void SaveSynalterResponse (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0);
	}
}
namespace Com.Telvilin.Sdk.Synalter.Provider {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.synalter.provider']/interface[@name='OnDataProvided']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/provider/OnDataProvided", "", "Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvidedInvoker")]
	public interface IOnDataProvided : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.provider']/interface[@name='OnDataProvided']/method[@name='onDataProvided' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.synalter.model.SynalterResponse']]"
		[global::Android.Runtime.Register ("onDataProvided", "(Lcom/telvilin/sdk/synalter/model/SynalterResponse;)V", "GetOnDataProvided_Lcom_telvilin_sdk_synalter_model_SynalterResponse_Handler:Com.Telvilin.Sdk.Synalter.Provider.IOnDataProvidedInvoker, RenbeTia")]
		void OnDataProvided (global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse p0);
	}
}
