// Stand-in for the operator's ecare XML wire format: finds the app's own raw API classes
// (QuareLix.DataModel.Api.ApiRawObjects.*) and turns stored JSON data into their XML replies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;

namespace QuareLix.Server
{
    public static class RawTypes
    {
        private static Dictionary<XName, Type> _roots;
        private static Dictionary<string, Type> _byName;

        private static void Load()
        {
            if (_roots != null) return;
            var asm = typeof(QuareLix.DataModel.Api.ApiRawObjects.Ocp.Result).Assembly;
            Type[] types;
            try { types = asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var roots = new Dictionary<XName, Type>();
            var byName = new Dictionary<string, Type>();
            foreach (var t in types)
            {
                if (t.Namespace == null || !t.Namespace.StartsWith("QuareLix.DataModel.Api", StringComparison.Ordinal)) continue;
                byName[t.Namespace.Substring(t.Namespace.LastIndexOf('.') + 1) + "/" + t.Name] = t;
                var root = t.GetCustomAttribute<XmlRootAttribute>();
                if (root == null) continue;
                roots[RootName(t)] = t;
            }
            _byName = byName;
            _roots = roots;
        }

        public static XName RootName(Type t)
        {
            var root = t.GetCustomAttribute<XmlRootAttribute>();
            var name = string.IsNullOrEmpty(root?.ElementName) ? t.Name : root.ElementName;
            return XName.Get(name, root?.Namespace ?? string.Empty);
        }

        /// <summary>The raw In class the app serialises under this root element, or null.</summary>
        public static Type InType(XName root)
        {
            Load();
            return _roots.TryGetValue(root, out var t) ? t : null;
        }

        /// <summary>The raw Out class of the same family whose root is the In root with In→Out.</summary>
        public static Type OutType(Type inType)
        {
            Load();
            var inName = RootName(inType).LocalName;
            var outName = inName.Substring(0, inName.Length - 2) + "Out";
            return _roots.Values.FirstOrDefault(t => t.Namespace == inType.Namespace && RootName(t).LocalName == outName);
        }

        /// <summary>A class by family and name, e.g. "FixInvoices/moConfiguration"; any family when family is null.</summary>
        public static Type Find(string family, string name)
        {
            Load();
            if (family != null) return _byName.TryGetValue(family + "/" + name, out var t) ? t : null;
            return _byName.Where(p => p.Key.EndsWith("/" + name, StringComparison.Ordinal)).Select(p => p.Value).FirstOrDefault();
        }

        public static string Family(Type t) => t.Namespace.Substring(t.Namespace.LastIndexOf('.') + 1);

        /// <summary>
        /// Builds the reply: the JSON data becomes elements named as on the wire, the app's raw
        /// class reads them (unknown names are reported, as they would be lost), and the same
        /// class writes the XML the app will read.
        /// </summary>
        public static byte[] Serialize(Type outType, JObject data, Action<string> warn)
        {
            var root = new XElement(RootName(outType));
            AddChildren(root, data);
            var serializer = new XmlSerializer(outType);
            serializer.UnknownElement += (s, e) => warn?.Invoke($"{outType.Name}: <{e.Element.Name}> is not in the raw class {e.ObjectBeingDeserialized?.GetType().Name}");
            serializer.UnknownNode += (s, e) =>
            {
                if (e.NodeType == XmlNodeType.Text) warn?.Invoke($"{outType.Name}: text \"{e.Text}\" in {e.ObjectBeingDeserialized?.GetType().Name} is not read (a list with item elements?)");
            };
            object obj;
            using (var reader = root.CreateReader())
                obj = serializer.Deserialize(reader);
            using (var ms = new MemoryStream())
            {
                using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    serializer.Serialize(w, obj);
                return ms.ToArray();
            }
        }

        private static void AddChildren(XElement parent, JObject data)
        {
            foreach (var p in data.Properties())
            {
                if (p.Name.StartsWith("_", StringComparison.Ordinal)) continue;   // server-side notes
                if (p.Value is JArray arr)
                    foreach (var item in arr) AddValue(parent, p.Name, item);
                else
                    AddValue(parent, p.Name, p.Value);
            }
        }

        private static void AddValue(XElement parent, string name, JToken value)
        {
            if (value == null || value.Type == JTokenType.Null) return;
            var el = new XElement(name);
            if (value is JObject o) AddChildren(el, o);
            else el.Value = Text(value);
            parent.Add(el);
        }

        public static string Text(JToken v)
        {
            switch (v.Type)
            {
                case JTokenType.Boolean: return (bool)v ? "true" : "false";
                case JTokenType.Float: return ((double)v).ToString(CultureInfo.InvariantCulture);
                case JTokenType.Integer: return ((long)v).ToString(CultureInfo.InvariantCulture);
                default: return (string)v ?? string.Empty;
            }
        }

        /// <summary>Request element to JSON for storing; names in arrays (or repeated) become lists.</summary>
        public static JObject ToJson(XElement el, params string[] arrays)
        {
            var o = new JObject();
            foreach (var g in el.Elements().GroupBy(e => e.Name.LocalName))
            {
                var items = g.Select(e => e.HasElements ? (JToken)ToJson(e, arrays) : new JValue(e.Value)).ToList();
                o[g.Key] = items.Count > 1 || arrays.Contains(g.Key) ? new JArray(items) : items[0];
            }
            return o;
        }
    }
}
