using System;
using Android.Runtime;

namespace Com.Telvilin.Sdk.Core.Config {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']"
	[Register ("com/telvilin/sdk/core/config/IServiceConfig", "", "Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker")]
	public partial interface IServiceConfig : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getApiDateFormat' and count(parameter)=0]"
		string ApiDateFormat {
			// Handler names here point to IServiceConfigInvoker in assembly RenbeTia; the runtime
			// resolves that type by this string, so a rename of the type or assembly must be
			// reflected here.
			[Register ("getApiDateFormat", "()Ljava/lang/String;", "GetGetApiDateFormatHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getApiVersion' and count(parameter)=0]"
		string ApiVersion {
			[Register ("getApiVersion", "()Ljava/lang/String;", "GetGetApiVersionHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getBaseURL' and count(parameter)=0]"
		string BaseURL {
			// IClientSDKConfig adds SetBaseURL, but this base interface only exposes the getter.
			[Register ("getBaseURL", "()Ljava/lang/String;", "GetGetBaseURLHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getConnectTimeout' and count(parameter)=0]"
		int ConnectTimeout { [Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getReadTimeout' and count(parameter)=0]"
		int ReadTimeout { [Register ("getReadTimeout", "()I", "GetGetReadTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.core.config']/interface[@name='IServiceConfig']/method[@name='getWriteTimeout' and count(parameter)=0]"
		long WriteTimeout { [Register ("getWriteTimeout", "()J", "GetGetWriteTimeoutHandler:Com.Telvilin.Sdk.Core.Config.IServiceConfigInvoker, RenbeTia")] get; }

	}
}
