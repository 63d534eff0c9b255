/*
 * Looks up a Str key's wording through the string resources handler, optionally formatting it.
 */
using QuareLix.Enums;
using QuareLix.Utils;
using System;
using Xamarin.Forms;


namespace QuareLix
{
    public static class WordingExtension
    {
        public static string Value(this Str key)
        {
            return StringResourcesHandler.Me.Resolve(key);
        }

        public static string Value(this Str key, params object[] values)
        {
            string wording = StringResourcesHandler.Me.Resolve(key);
            // Placeholders such as {0} in the wording take values[0].
            return String.Format(wording, values);
        }
    }

}
