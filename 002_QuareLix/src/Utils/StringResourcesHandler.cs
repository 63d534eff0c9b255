/*
 * Loads localized wording from JSON files embedded in the App assembly and resolves Str keys to
 * text. The shared instance (Me) loads the file for the current culture's two-letter language on
 * the first Resolve. If no such file is embedded, it falls back to the default file.
 * GetAvailableLocales lists the cultures that have embedded files.
 * GetSpecificWordingFromOtherLanguage reads one entry from another language's file without
 * changing the loaded entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using QuareLix.Model.Localization;
using Newtonsoft.Json;

namespace QuareLix.Utils
{
	public class StringResourcesHandler
	{
		/// <summary>
		/// File without a language suffix; GetAvailableLocales reports it as the DEFAULT_CULTURE
		/// locale.
		/// </summary>
		private const string DEFAULT_WORDING_FILE_LOCATION = "QuareLix.Strings.wording.json";
		/// <summary>
		/// {0} takes a two-letter language name, so "de" gives "QuareLix.Strings.wording-de.json".
		/// </summary>
		private const string WORDING_FILE_LOCATION_BASE = "QuareLix.Strings.wording-{0}.json";
		private const string DEFAULT_CULTURE = "pl";
		
		/// <summary>
		/// Set only after a file has been read and parsed. If loading throws, it stays false and
		/// the next Resolve tries again.
		/// </summary>
		private bool _initialized;
		private class Entry
		{
			public string Key { get; set; }
			public string Hint { get; set; }
			public string Value { get; set; }
		}

		private class InternalJsonFileFormat
		{
			public List<Entry> Entries { get; set; }
			
			public InternalJsonFileFormat()
			{
				Entries = new List<Entry>();
			}
		}

		/// <summary>
		/// Replaced as a whole by LoadWordingFile rather than filled in place.
		/// </summary>
		private Dictionary<string, Entry> _resources = new Dictionary<string, Entry>();
		private List<LocaleModel> _locales = new List<LocaleModel>();
		
		private static StringResourcesHandler _instance;
		
		/// <summary>
		/// Created on first access and reused afterwards.
		/// </summary>
		public static StringResourcesHandler Me
		{
			get { return _instance ?? (_instance = new StringResourcesHandler()); }
		}
		
		private void LoadWordingFile(string content)
		{
			var root = JsonConvert.DeserializeObject<InternalJsonFileFormat>(content);
			// ToDictionary throws on a duplicate or null Key, so such a file fails the whole load,
			// which InitStaticWording then logs.
			_resources = root.Entries.ToDictionary(v => v.Key);
		}
		
		public void Init()
		{ InitStaticWording(); }
		
		public List<LocaleModel> GetAvailableLocales()
		{
			// Any embedded resource whose name contains "wording" and ends with ".json" is
			// counted.
			var availableLanguages = typeof(App).GetTypeInfo().Assembly.GetManifestResourceNames()
				.Where(r => r.Contains("wording") && r.EndsWith(".json", StringComparison.Ordinal))
				.ToList();
			
			var locales = new List<LocaleModel>();
			
			foreach (var availableLanguage in availableLanguages)
			{
				// A name without '-' is taken to be the default file.
				if (!availableLanguage.Contains("-"))
				{
					var culture = new CultureInfo(DEFAULT_CULTURE);
					locales.Add(LocaleModel.FromCulture(culture));
					continue;
				}

				// Takes the text between the first '-' and the last '.', e.g.
				// "QuareLix.Strings.wording-de.json" gives "de".
				var begin = availableLanguage.IndexOf("-", StringComparison.Ordinal) + 1;
				var end = availableLanguage.LastIndexOf(".", StringComparison.Ordinal) - begin;
				var cultureName = availableLanguage.Substring(begin, end);
				var culture2 = new CultureInfo(cultureName);
				locales.Add(LocaleModel.FromCulture(culture2));
			}

			return locales.OrderBy(x => x.Title).ToList();
		}

		private void InitStaticWording()
		{
			try
			{
				var currentLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				var thisAssembly = typeof(App).GetTypeInfo().Assembly;
				
				// GetManifestResourceStream returns null when no resource has that name, which
				// selects the fallback below.
				var resourceStream = thisAssembly.GetManifestResourceStream(string.Format(WORDING_FILE_LOCATION_BASE, currentLanguage));
				if (resourceStream == null)
				{
					resourceStream = thisAssembly.GetManifestResourceStream(DEFAULT_WORDING_FILE_LOCATION);
				}
	
				// If the default file is also missing, resourceStream is null and the StreamReader
				// constructor throws. The catch then logs it and _initialized stays false.
				using (var rd = new StreamReader(resourceStream, Encoding.UTF8))
				{
					LoadWordingFile(rd.ReadToEnd());
				}
				
				_initialized = true;
			}
			catch (Exception ex)
			{
				Log.e(this, "Could not load resources file", ex, "InitStaticWording");
			}
		}
		
		public string GetSpecificWordingFromOtherLanguage(string twoLetterLanguageName, string languageKey)
		{
			try
			{				
				var thisAssembly = typeof(App).GetTypeInfo().Assembly;
				var resourceStream = thisAssembly.GetManifestResourceStream(string.Format(WORDING_FILE_LOCATION_BASE, twoLetterLanguageName));
				if (resourceStream == null)
				{
					resourceStream = thisAssembly.GetManifestResourceStream(DEFAULT_WORDING_FILE_LOCATION);
				}

				using (var rd = new StreamReader(resourceStream, Encoding.UTF8))
				{
					var content = rd.ReadToEnd();
					var root = JsonConvert.DeserializeObject<InternalJsonFileFormat>(content);
					// string.Equals compares ordinally. A null Key in the file throws, which ends
					// in the catch and returns an empty string.
					var entry = root.Entries.FirstOrDefault(x => x.Key.Equals(languageKey));

					// A missing entry or a null value gives an empty string here, whereas Resolve
					// returns null for an unknown key.
					return entry?.Value != null ? entry.Value : string.Empty;
				}
			}
			catch (Exception ex)
			{
				Log.e(this, "Could not load resources file", ex, "GetSpecificWordingFromOtherLanguage");
			}

			return string.Empty;
		}
		
		/// <summary>
		/// The unlocked test skips the lock once loading has succeeded. The second test, inside the
		/// lock, stops a thread that was waiting from loading the file again.
		/// </summary>
		private void LazyInit()
		{
			if (_initialized)
			{ return; }
			
			lock (this)
			{
				if (!_initialized)
				{ Init(); }
			}
		}
		
		public string Resolve(Str key)
		{ return Resolve(key.ToString()); }
		
		/// <summary>
		/// A null key gives an empty string and an unknown key gives null, so callers can tell the
		/// two cases apart.
		/// </summary>
		private string Resolve(string key)
		{
			if (key == null)
			{ return string.Empty; }
			
			LazyInit();
			
			if (!_resources.ContainsKey(key))
			{ return null; }
			
			return _resources[key].Value;
		}
	}
}
