// Stand-in resource table: maps names to the app's Resource constants and reads values/strings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace StandIn
{
    /// <summary>
    /// Builds name and value tables from the app's Resource class by reflection and reads text from
    /// values/strings.xml under Device.ResourcesDir.
    /// </summary>
    internal static class ResourceNames
    {
        class Table
        {
            public readonly Dictionary<string, int> ByName = new Dictionary<string, int>();
            public readonly Dictionary<int, string> ByValue = new Dictionary<int, string>();
        }

        static readonly object s_lock = new object();
        static readonly Dictionary<string, Table> s_tables = new Dictionary<string, Table>();
        static Dictionary<string, string> s_strings;
        static int s_nextFreshId = -1000;

        /// <summary>
        /// The table for a nested class of the app's Resource class ("Layout", "Id", "Drawable", ...).
        /// </summary>
        static Table Get(string kind)
        {
            lock (s_lock)
            {
                if (!s_tables.TryGetValue(kind, out Table table))
                {
                    table = new Table();
                    Type nested = Device.ResourceClass.GetNestedType(kind);
                    if (nested != null)
                    {
                        foreach (FieldInfo field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            if (field.FieldType == typeof(int))
                            {
                                int value = (int)field.GetValue(null);
                                table.ByName[field.Name] = value;
                                table.ByValue.TryAdd(value, field.Name);
                            }
                        }
                    }
                    s_tables[kind] = table;
                }
                return table;
            }
        }

        public static string Name(string kind, int value)
        {
            Get(kind).ByValue.TryGetValue(value, out string name);
            return name;
        }

        /// <summary>
        /// The constant's value, or 0 when the app has no such resource.
        /// </summary>
        public static int Value(string kind, string name)
        {
            Get(kind).ByName.TryGetValue(name, out int value);
            return value;
        }

        /// <summary>
        /// The id for a layout id name; a name the Resource class lacks is logged and gets a fresh negative id.
        /// </summary>
        public static int IdFor(string name)
        {
            Table ids = Get("Id");
            lock (s_lock)
            {
                if (!ids.ByName.TryGetValue(name, out int id))
                {
                    Console.Error.WriteLine("[stand-in] Resource.Id has no '" + name + "'; using a fresh id");
                    // Unlike Android, where every id is assigned at build time, an unknown name
                    // gets a negative id here: the first is -1000, then -1001, and so on.
                    id = s_nextFreshId--;
                    ids.ByName[name] = id;
                    ids.ByValue[id] = name;
                }
                return id;
            }
        }

        /// <summary>
        /// A reference like "@drawable/x" or "@+id/x" split into kind and name; null for a literal.
        /// </summary>
        public static string[] Reference(string value)
        {
            if (value == null || !value.StartsWith("@") || value.IndexOf('/') < 0)
            {
                return null;
            }
            string[] parts = value.TrimStart('@', '+').Split('/');
            return new[] { parts[0], parts[1] };
        }

        /// <summary>
        /// Literal text as is; "@string/x" from values/strings.xml.
        /// </summary>
        public static string Text(string value)
        {
            string[] reference = Reference(value);
            if (reference == null || reference[0] != "string")
            {
                return value;
            }
            lock (s_lock)
            {
                if (s_strings == null)
                {
                    s_strings = new Dictionary<string, string>();
                    string path = Path.Combine(Device.ResourcesDir, "values", "strings.xml");
                    if (File.Exists(path))
                    {
                        foreach (XElement e in XDocument.Load(path).Root.Elements("string"))
                        {
                            s_strings[(string)e.Attribute("name")] = e.Value;
                        }
                    }
                }
                if (s_strings.TryGetValue(reference[1], out string text))
                {
                    return text;
                }
            }
            Console.Error.WriteLine("[stand-in] values/strings.xml has no '" + reference[1] + "'");
            // An unresolved @string reference makes an Android build fail; here the reference text
            // itself is returned.
            return value;
        }

        /// <summary>
        /// The XML file for a layout or menu resource id.
        /// </summary>
        public static XElement Load(string folder, string kind, int value)
        {
            string name = Name(kind, value);
            if (name == null)
            {
                throw new InvalidOperationException("Resource." + kind + " has no constant 0x" + value.ToString("x8"));
            }
            string path = Path.Combine(Device.ResourcesDir, folder, name + ".xml");
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("No " + folder + " file for Resource." + kind + "." + name, path);
            }
            return XDocument.Load(path).Root;
        }

        public static string Attr(XElement e, string localName)
        {
            foreach (XAttribute a in e.Attributes())
            {
                if (a.Name.LocalName == localName && !a.IsNamespaceDeclaration)
                {
                    return a.Value;
                }
            }
            return null;
        }
    }
}
