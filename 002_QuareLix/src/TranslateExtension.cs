/*
 * A XAML markup extension that passes its Text to StringResourcesHandler.Me.Resolve and returns
 * the result.
 */
using System;
using System.Resources;
using System.Globalization;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;



namespace QuareLix
{
    /// <summary>
    /// Lets Text be supplied as the extension's positional value in XAML.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        private const string RESOURCE_ID = "QuareLix.Strings.AppResources";
        public Str Text { get; set; }

        static readonly CultureInfo cultureInfo = new CultureInfo("pl-PL");

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var translation = StringResourcesHandler.Me.Resolve(Text);
            // A null result becomes an empty string, so the target property never receives null.
            if (translation == null) 
            {
                translation = String.Empty;
            }
            
            return translation;
        }
    }
}
