/*
 * A numeric keyboard control built as a Grid whose layout comes from compiled XAML, exposing one
 * bindable Command that callers set or bind one-way, with a static callback run on each change to
 * it.
 */
using QuareLix;
using System.IO;
using System.Windows.Input;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Xamarin.Forms.Internals;
using SimpleInjector;
using Plugin.Settings;
using Plugin.DeviceInfo;
using Plugin.Share;
using Xamarin.Forms;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MONumericKeyboard: Grid
	{
		/// <summary>
		/// The default is null, so the keyboard holds no command until one is set or bound; every
		/// change passes through OnCommandChanged.
		/// </summary>
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(MONumericKeyboard), default(ICommand), BindingMode.OneWay, null, OnCommandChanged, null, null, null);
		public ICommand Command { get { return (ICommand)GetValue (CommandProperty); } set { SetValue (CommandProperty, value); } }

		public MONumericKeyboard()
		{
			// Loads the compiled XAML layout, which must happen before any child element defined
			// there is used.
			InitializeComponent ();
		}

		static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var control = bindable as MONumericKeyboard;
			// The as-cast yields null for any other bindable type, and the comparison is by
			// reference, so a distinct but equal command still counts as a change.
			if(control != null && oldValue != newValue)
				control.Command = (ICommand)newValue;
		}
	}
}
