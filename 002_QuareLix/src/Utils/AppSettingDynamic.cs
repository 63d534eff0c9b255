/*
 * Extends AppSetting so that one base key serves a family of stored values: each keyPart is
 * appended to the base key, so base "limit" with part "42" reads and writes "limit42". The
 * indexer, Save(keyPart, value), Load and IsDefined all use that joined key. Load chooses the
 * stored type from the type of the default passed at construction.
 */
using System;
using System.Collections.Generic;
using Plugin.Settings;

namespace QuareLix.Utils
{
	public class AppSettingDynamic : AppSetting
	{
		public AppSettingDynamic(string baseKey, string defaultValue) : base(baseKey, defaultValue) { }
		public AppSettingDynamic(string baseKey, decimal defaultValue) : base(baseKey, defaultValue) { }
		public AppSettingDynamic(string baseKey, long defaultValue) : base(baseKey, defaultValue) { }
		public AppSettingDynamic(string baseKey, bool defaultValue) : base(baseKey, defaultValue) { }
		public AppSettingDynamic(string baseKey, int defaultValue) : base(baseKey, defaultValue) { }
		
		/// <summary>
		/// The getter returns a boxed value, so the caller must cast it to the default's type.
		/// </summary>
		public object this[string keyPart]
		{
			get { return Load(keyPart); }
			set { Save(keyPart, value); }
		}
		
		/// <summary>
		/// Same type dispatch as AppSetting.Save, so null or an unsupported type writes nothing.
		/// </summary>
		public void Save(string keyPart, object value)
		{
			switch (value)
			{
				case null: break;
				case decimal valueDecimal: CrossSettings.Current.AddOrUpdateValue(Key + keyPart, valueDecimal); break;
				case string valueString: CrossSettings.Current.AddOrUpdateValue(Key + keyPart, valueString); break;
				case long valueLong: CrossSettings.Current.AddOrUpdateValue(Key + keyPart, valueLong); break;
				case bool valueBool: CrossSettings.Current.AddOrUpdateValue(Key + keyPart, valueBool); break;
				case int valueInt: CrossSettings.Current.AddOrUpdateValue(Key + keyPart, valueInt); break;
			}
		}
		
		/// <summary>
		/// A string default that is null matches none of the typed cases, so only then is the
		/// default branch reached, reading a string with a null default.
		/// </summary>
		public object Load(string keyPart)
		{
			switch (DefaultValue)
			{
				case decimal valDecimal: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (decimal)valDecimal);
				case string valString: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (string)valString);
				case long valLong: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (long)valLong);
				case bool valBool: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (bool)valBool);
				case int valInt: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (int)valInt);
				default: return CrossSettings.Current.GetValueOrDefault(Key + keyPart, (string)DefaultValue);
			}
		}
		
		public bool IsDefined(string keyPart)
		{ return CrossSettings.Current.Contains(Key + keyPart); }
	}
}
