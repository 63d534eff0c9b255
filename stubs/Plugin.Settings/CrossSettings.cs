// Stands in for Plugin.Settings.CrossSettings: the settings store, kept in the file "settings"
// of the app's home folder (QUARELIX_HOME, else QuareLix under the user's local app data) so
// values last across runs. One line a value: key, tab, value, with \, tab and line breaks escaped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        /// <summary>
        /// Values live in one text file here, while the plugin keeps them in each platform's own
        /// preferences store.
        /// </summary>
        public static ISettings Current { get; } = new FileSettings();

        class FileSettings : ISettings
        {
            readonly object gate = new object();
            readonly string path;
            readonly Dictionary<string, string> values = new Dictionary<string, string>();

            public FileSettings()
            {
                var folder = Environment.GetEnvironmentVariable("QUARELIX_HOME");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuareLix");
                path = Path.Combine(folder, "settings");
                if (!File.Exists(path))
                    return;
                foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    var tab = line.IndexOf('\t');
                    if (tab > 0)
                        values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                }
            }

            T Get<T>(string key, T defaultValue, Func<string, T> parse)
            {
                string text;
                lock (gate)
                    if (!values.TryGetValue(key, out text))
                        return defaultValue;
                try
                {
                    return parse(text);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
                catch (OverflowException)
                {
                    return defaultValue;
                }
            }

            bool Set(string key, string text)
            {
                lock (gate)
                {
                    values[key] = text;
                    Save();
                }
                return true;
            }

            void Save()
            {
                var text = new StringBuilder();
                foreach (var pair in values)
                    text.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path + ".new", text.ToString());
                if (File.Exists(path))
                    File.Replace(path + ".new", path, null);
                else
                    File.Move(path + ".new", path);
            }

            static string Escape(string text) =>
                text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

            static string Unescape(string text)
            {
                var result = new StringBuilder(text.Length);
                for (var i = 0; i < text.Length; i++)
                {
                    var c = text[i];
                    if (c == '\\' && i + 1 < text.Length)
                    {
                        c = text[++i];
                        c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                    }
                    result.Append(c);
                }
                return result.ToString();
            }

            static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

            public decimal GetValueOrDefault(string key, decimal defaultValue) => Get(key, defaultValue, t => decimal.Parse(t, Invariant));
            public string GetValueOrDefault(string key, string defaultValue) => Get(key, defaultValue, t => t);
            public long GetValueOrDefault(string key, long defaultValue) => Get(key, defaultValue, t => long.Parse(t, Invariant));
            public int GetValueOrDefault(string key, int defaultValue) => Get(key, defaultValue, t => int.Parse(t, Invariant));
            public bool GetValueOrDefault(string key, bool defaultValue) => Get(key, defaultValue, bool.Parse);

            public bool AddOrUpdateValue(string key, decimal value) => Set(key, value.ToString(Invariant));
            public bool AddOrUpdateValue(string key, string value) => value == null ? RemoveKey(key) : Set(key, value);
            public bool AddOrUpdateValue(string key, long value) => Set(key, value.ToString(Invariant));
            public bool AddOrUpdateValue(string key, int value) => Set(key, value.ToString(Invariant));
            public bool AddOrUpdateValue(string key, bool value) => Set(key, value.ToString());

            bool RemoveKey(string key)
            {
                lock (gate)
                    if (values.Remove(key))
                        Save();
                return true;
            }

            public void Remove(string key) => RemoveKey(key);

            public bool Contains(string key)
            {
                lock (gate)
                    return values.ContainsKey(key);
            }
        }
    }
}
