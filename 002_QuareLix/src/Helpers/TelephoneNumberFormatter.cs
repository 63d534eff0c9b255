/*
 * Finds phone numbers inside free text and regroups their digits with spaces. Convert takes each
 * run of 9 to 12 digits or plus signs, has FormatNumber split it from the right, and substitutes
 * the result back into the text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace QuareLix.Helpers
{
    public static class TelephoneNumberFormatter
    {
        public static string Convert(string number, bool isMobile)
        {
            if (number == null)
            {
                return null; 
            }
            string result = number;
            // Runs longer than 12 characters are split into several matches, so each piece of at
            // most 12 characters is formatted on its own.
            foreach (Match match in new Regex(@"([\+\d]){9,12}").Matches(result))
            {
                string formated = FormatNumber(match.Value, isMobile);
                result = result.Replace(match.Value, formated);
            }
            return result;
        }

        private static string FormatNumber(string number, bool isMobileUser)
        {
            int length = 0;
            string formated = string.Empty;

            formated = new Regex(@"[^+\d]").Replace(number, "");
            length = formated.Length;
            StringBuilder result;
            if (isMobileUser)
            {
                // Builds the mobile layout from the end, three digits per group: "+38050123456"
                // becomes "+38 050 123 456".
                result = new StringBuilder("")
                                .Insert(0, formated.Substring(length - 3, 3))
                                .Insert(0, " ")
                                .Insert(0, formated.Substring(length - 6, 3))
                                .Insert(0, " ")
                                .Insert(0, formated.Substring(length - 9, 3));
                // Anything before the last nine characters, such as "+38", becomes one leading
                // group.
                if (length > 9)
                {
                    result.Insert(0, " ")
                          .Insert(0, formated.Substring(0, length - 9));
                }
            }
            else
            {
                // Landline layout, split 2-3-2-2 from the left of the last nine characters, so
                // "0441234567" becomes "0 44 123 45 67".
                result = new StringBuilder("")
                                .Insert(0, formated.Substring(length - 2, 2))
                                .Insert(0, " ")
                                .Insert(0, formated.Substring(length - 4, 2))
                                .Insert(0, " ")
                                .Insert(0, formated.Substring(length - 7, 3))
                                .Insert(0, " ")
                                .Insert(0, formated.Substring(length - 9, 2)); ;
                if (length > 9)
                {
                    result.Insert(0, " ")
                          .Insert(0, formated.Substring(0, length - 9));
                }
            }

            return result.ToString();
        }
    }
}
