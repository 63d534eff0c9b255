// Stands in for Plugin.Settings.Abstractions.ISettings: the app's key to typed value store.
namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Lacks the plugin's Clear method and fileName arguments.
    /// </summary>
    public interface ISettings
    {
        decimal GetValueOrDefault(string key, decimal defaultValue);
        string GetValueOrDefault(string key, string defaultValue);
        long GetValueOrDefault(string key, long defaultValue);
        int GetValueOrDefault(string key, int defaultValue);
        bool GetValueOrDefault(string key, bool defaultValue);

        bool AddOrUpdateValue(string key, decimal value);
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, long value);
        bool AddOrUpdateValue(string key, int value);
        bool AddOrUpdateValue(string key, bool value);

        void Remove(string key);
        bool Contains(string key);
    }
}
