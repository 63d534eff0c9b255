using Android.Runtime;

namespace Com.Telvilin.Sdk.Injector.Persistence.Prefs
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.injector.persistence.prefs']/interface[@name='IInjectorPrefsStorage']"
    [global::Android.Runtime.Register("com/telvilin/sdk/injector/persistence/prefs/IInjectorPrefsStorage", DoNotGenerateAcw = true)]
    public interface IInjectorPrefsStorage : global::Com.Telvilin.Sdk.Core.Persistence.Prefs.IPrefsStorage
    {
    }
}
