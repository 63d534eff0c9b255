#pragma warning disable 1591

namespace QuareLix.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public partial class Xml
		{
			// aapt resource value: 0x7f070000
			public const int android_splash = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int provider_paths = 2131165185;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
		
		public partial class Drawable
		{
			// aapt resource value: 0x7f020000
			public const int icon = 2130837504;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			// aapt resource value: 0x7f080000
			public const int graphic_overlay = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int surface_view = 2131230721;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			// aapt resource value: 0x7f030000
			public const int camera_display = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Tabbar = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Toolbar = 2130903042;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
