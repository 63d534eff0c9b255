/*
 * Declares the managed view of a Java configuration interface: three read-only integer event
 * settings on top of the service settings it inherits from IServiceConfig. Each Register attribute
 * gives the Java getter, its JNI signature and the handler name that lets Java call back into a
 * managed implementation.
 */
using Android.Runtime;
using Java.Interop;
using Com.Telvilin.Sdk.Core.Config;

namespace Com.Telvilin.Sdk.Event.Config
{
	/// <summary>
	/// IEventSDKConfigInvoker is registered under this same Java name and calls Java objects of
	/// this interface through JNI.
	/// </summary>
	[global::Android.Runtime.Register("com/telvilin/sdk/event/config/IEventSDKConfig", DoNotGenerateAcw = true)]
	public interface IEventSDKConfig : global::Com.Telvilin.Sdk.Core.Config.IServiceConfig { 

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/method[@name='getAutoFlushTimeoutMs' and count(parameter)=0]"
		[Register ("getAutoFlushTimeoutMs", "()I", "GetGetAutoFlushTimeoutMsHandler")]
		int AutoFlushTimeoutMs { get; }


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/method[@name='getBatchMaxSize' and count(parameter)=0]"
		[Register ("getBatchMaxSize", "()I", "GetGetBatchMaxSizeHandler")]
		int BatchMaxSize { get; }


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.config']/interface[@name='IEventSDKConfig']/method[@name='getBatchMinSize' and count(parameter)=0]"
		[Register ("getBatchMinSize", "()I", "GetGetBatchMinSizeHandler")]
		int BatchMinSize { get; }

	}
}
