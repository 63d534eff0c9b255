/*
 * Wraps one key in the Plugin.Settings store (CrossSettings.Current) together with a typed default
 * value. Reading goes through implicit conversion to decimal, string, long, int or bool, and each
 * conversion passes the key and the default to GetValueOrDefault. Save, Remove and IsDefined
 * write, delete and test that same key, so the conversion used must match the type the default was
 * built with.
 */
using System;
using System.Collections.Generic;
using Plugin.Settings;

namespace QuareLix.Utils
{
	public class AppSetting
	{
		protected readonly string Key;
		/// <summary>
		/// Boxed default of one of five types; the constructor that was called fixes its type for
		/// the object's lifetime.
		/// </summary>
		protected readonly object DefaultValue;
		
		internal AppSetting(string key, decimal defaultValue)
		{ Key = key; DefaultValue = defaultValue; }
		
		internal AppSetting(string key, bool defaultValue)
		{ Key = key; DefaultValue = defaultValue; }
		
		internal AppSetting(string key, string defaultValue)
		{ Key = key; DefaultValue = defaultValue; }
		
		internal AppSetting(string key, long defaultValue)
		{ Key = key; DefaultValue = defaultValue; }
		
		internal AppSetting(string key, int defaultValue)
		{ Key = key; DefaultValue = defaultValue; }
		
		/// <summary>
		/// Casting DefaultValue to decimal unboxes it, and unboxing needs the exact type, so an
		/// AppSetting built with an int default throws InvalidCastException here; the same holds
		/// for the other conversions.
		/// </summary>
		public static implicit operator decimal(AppSetting self)
		{ return CrossSettings.Current.GetValueOrDefault(self.Key, (decimal)self.DefaultValue); }
		
		public static implicit operator string(AppSetting self)
		{ return CrossSettings.Current.GetValueOrDefault(self.Key, (string)self.DefaultValue); }
		
		public static implicit operator long(AppSetting self)
		{ return CrossSettings.Current.GetValueOrDefault(self.Key, (long)self.DefaultValue); }
		
		public static implicit operator int(AppSetting self)
		{ return CrossSettings.Current.GetValueOrDefault(self.Key, (int)self.DefaultValue); }
		
		public static implicit operator bool(AppSetting self)
		{ return CrossSettings.Current.GetValueOrDefault(self.Key, (bool)self.DefaultValue); }
		
		/// <summary>
		/// Null and values of any type other than the five listed are skipped without writing
		/// anything.
		/// </summary>
		public void Save(object value)
		{
			switch (value)
			{
				case null: break;
				case decimal valueDecimal: CrossSettings.Current.AddOrUpdateValue(Key, valueDecimal); break;
				case string valueString: CrossSettings.Current.AddOrUpdateValue(Key, valueString); break;
				case long valueLong: CrossSettings.Current.AddOrUpdateValue(Key, valueLong); break;
				case bool valueBool: CrossSettings.Current.AddOrUpdateValue(Key, valueBool); break;
				case int valueInt: CrossSettings.Current.AddOrUpdateValue(Key, valueInt); break;
			}
		}
		
		public void Remove()
		{ CrossSettings.Current.Remove(Key); }
		
		public bool IsDefined
		{ 
			get { return CrossSettings.Current.Contains(Key); }
		}
	}
}
