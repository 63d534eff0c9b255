// Stand-in for the operator's customer records: the accounts, sessions and changes of the local
// server, kept in its own JSON data file and written back after every change.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    public class State
    {
        private readonly string _file;
        public readonly object Lock = new object();
        public JObject Doc { get; }

        public State(string file)
        {
            _file = file;
            Doc = JObject.Parse(File.ReadAllText(file));
            if (Doc["sessions"] == null) Doc["sessions"] = new JObject();
        }

        public void Save()
        {
            lock (Lock)
            {
                var tmp = _file + ".tmp";
                File.WriteAllText(tmp, Doc.ToString(Formatting.Indented));
                File.Move(tmp, _file, true);
            }
        }

        public JArray Accounts => (JArray)Doc["accounts"];

        public JObject Settings => (Doc["settings"] as JObject) ?? new JObject();

        public static string Msisdn(string text)
        {
            var digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 9 ? "48" + digits : digits;
        }

        /// <summary>An account by login, e-mail or phone number (as typed: spaces, +48 or none).</summary>
        public JObject FindAccount(string id)
        {
            if (string.IsNullOrWhiteSpace(id)) return null;
            id = id.Trim();
            var msisdn = Msisdn(id);
            return Accounts.OfType<JObject>().FirstOrDefault(a =>
                string.Equals((string)a["login"], id, StringComparison.OrdinalIgnoreCase) ||
                string.Equals((string)a["email"], id, StringComparison.OrdinalIgnoreCase) ||
                (msisdn.Length >= 9 && (msisdn == (string)a["msisdn"] || msisdn == (string)a["fixNumber"] || id == (string)a["fixAccount"])));
        }

        public JObject Account(string login) =>
            Accounts.OfType<JObject>().FirstOrDefault(a => (string)a["id"] == login);

        public JObject Session(string accessToken) =>
            accessToken == null ? null : Doc["sessions"][accessToken] as JObject;

        private static readonly Regex Macro = new Regex(@"\$(d|m|D|M)\(([-+]?\d+)(?:,(\d+|L))?(?:,(\d\d:\d\d))?\)");

        /// <summary>
        /// Dates in the data file are written relative to today, so the screens always have
        /// current data: $d(-3) = 3 days ago, $d(-3,14:05) with a time, $m(-1,10) = the 10th of
        /// last month, $m(0,L) = the last day of this month, $m(0,1,00:00) with a time; each as
        /// yyyy-MM-dd, or as dd.MM.yyyy when the letter is a capital ($D(5), $M(2,L)).
        /// Values that requests change (balances) live in the account's "vars" and are written
        /// {name} (as 12.50) or {name,} (as 12,50); {base} is this server's URL.
        /// </summary>
        public static JToken Expand(JToken token, JObject vars = null, string baseUrl = null)
        {
            var copy = token.DeepClone();
            foreach (var v in (copy is JContainer all ? all.DescendantsAndSelf() : new[] { copy }).OfType<JValue>().Where(v => v.Type == JTokenType.String).ToList())
            {
                var s = (string)v.Value;
                if (s.Contains("$"))
                    s = Macro.Replace(s, m => Date(m));
                if (baseUrl != null) s = s.Replace("{base}", baseUrl);
                if (vars != null && s.Contains("{"))
                    s = Var.Replace(s, m => vars[m.Groups[1].Value] == null ? m.Value
                        : Money((decimal)vars[m.Groups[1].Value], m.Groups[2].Value == ","));
                v.Value = s;
            }
            return copy;
        }

        private static readonly Regex Var = new Regex(@"\{(\w+)(,?)\}");

        public static string Money(decimal value, bool comma = false)
        {
            var s = value.ToString("0.00", CultureInfo.InvariantCulture);
            return comma ? s.Replace('.', ',') : s;
        }

        /// <summary>The first number in a text such as "123,45 zł" or "-12.5".</summary>
        public static decimal Amount(string text)
        {
            var m = Regex.Match(text ?? string.Empty, @"[-+]?\d+([.,]\d+)?");
            return m.Success ? decimal.Parse(m.Value.Replace(',', '.'), CultureInfo.InvariantCulture) : 0m;
        }

        private static string Date(Match m)
        {
            var n = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
            DateTime d;
            if (m.Groups[1].Value.ToLowerInvariant() == "d")
            {
                d = DateTime.Today.AddDays(n);
            }
            else
            {
                var first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(n);
                var day = m.Groups[3].Value;
                d = day == "L" || day == "" ? first.AddMonths(1).AddDays(-1) : first.AddDays(int.Parse(day, CultureInfo.InvariantCulture) - 1);
            }
            var time = m.Groups[4].Value;
            var date = d.ToString(char.IsUpper(m.Groups[1].Value[0]) ? "dd.MM.yyyy" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return time.Length > 0 ? date + " " + time + ":00" : date;
        }

        public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        public static string Today() => DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
