// Stands in for Android.Content.Res.Resources: ids by name from the app's Resource class, colours from values/*.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using StandIn;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private Dictionary<string, string> m_colors;

        internal Resources()
        {
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var kind = Device.ResourceClass.GetNestedTypes().FirstOrDefault(t => t.Name.Equals(defType, StringComparison.OrdinalIgnoreCase));
            var field = kind?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        /// <summary>
        /// An unknown id throws KeyNotFoundException here, not Android's
        /// Resources.NotFoundException.
        /// </summary>
        public Android.Graphics.Color GetColor(int id)
        {
            var kind = Device.ResourceClass.GetNestedType("Color");
            var field = kind?.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.GetValue(null) is int value && value == id);
            if (field == null)
            {
                throw new KeyNotFoundException("No colour resource 0x" + id.ToString("x8"));
            }
            return new Android.Graphics.Color(ColorValue(field.Name));
        }

        private int ColorValue(string name)
        {
            if (m_colors == null)
            {
                m_colors = new Dictionary<string, string>();
                foreach (var file in Directory.GetFiles(Path.Combine(Device.ResourcesDir, "values"), "*.xml"))
                {
                    foreach (var color in XDocument.Load(file).Root.Elements("color"))
                    {
                        m_colors[(string)color.Attribute("name")] = color.Value.Trim();
                    }
                }
            }
            if (!m_colors.TryGetValue(name, out string text))
            {
                throw new KeyNotFoundException("No colour '" + name + "' in values/*.xml");
            }
            if (text.StartsWith("@color/"))
            {
                return ColorValue(text.Substring(7));
            }
            string hex = text.TrimStart('#');
            if (hex.Length <= 4)
            {
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            }
            if (hex.Length == 6)
            {
                hex = "ff" + hex;
            }
            return unchecked((int)uint.Parse(hex, NumberStyles.HexNumber));
        }
    }
}
