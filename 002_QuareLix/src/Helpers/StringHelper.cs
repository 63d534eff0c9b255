using System.Collections.Generic;
using System.Linq;

namespace QuareLix.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Локализация числительных
        /// https://msdn.microsoft.com/en-us/library/ee825488(v=cs.20).aspx
        /// </summary>
        /// <param name="value">Number value</param>
        /// <param name="singularString">Формат для единственного числа (Например: "{0} повідомлення")</param>
        /// <param name="dualString">Формат для двойственного числа (Например: "{0} повідомлення")</param>
        /// <param name="pluralString">Формат для множественного числа (Например: "{0} повідомлень")</param>
        public static string LocalizeNumerals(this int value, string singularString, string dualString, string pluralString, params object[] args)
        {
            string result = string.Empty;
            // Determine plural form to use.
            var index = value % 10 == 1 && value % 100 != 11 && value != 0 ? 0 : value % 10 >= 2 && value % 10 <= 4 && (value % 100 < 10 || value % 100 >= 20) && value != 0 ? 1 : 2;
            switch (index)
            {
                case 0: // Singular form used ("повідомлення").
                    result = singularString;
                    break;
                case 1: // Dual form used ("повідомлення").
                    result = dualString;
                    break;
                case 2: // Plural form used ("повідомлень").
                    result = pluralString;
                    break;
            }
            // The count is always {0}, so extra args start at {1}; null args adds nothing.
            List<object> par = new List<object>();
            par.Add(value);
            if (args != null)
            {
                par.AddRange(args);
            }
            return string.Format(result, par.ToArray());
        }
    }
}
