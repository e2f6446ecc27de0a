/*
 * Stores form settings as a name, a size, a location and a list of name/value string pairs. Typed
 * setters turn a value into a string, and typed getters parse it back, returning null when the
 * name is absent. Decimals and ints use the invariant culture, so the stored text does not depend
 * on the current locale, and objects are stored as JSON.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Mirivex.Controls.Config
{
    [Serializable]
    public class ConfigAttribute
    {
        public string Name { get; set; }
        public string Value { get; set; }

        protected ConfigAttribute()
        {
        }

        public ConfigAttribute(string name)
            : this()
        {
            Name = name;
        }
    }

    [Serializable]
    public class FormConfig
    {
        public FormConfig()
        {
            Attributes = new List<ConfigAttribute>();
        }
        public string Name { get; set; }
        public Size Size { get; set; }
        public Point Location { get; set; }
        public List<ConfigAttribute> Attributes { get; set; }

        public void SetValue(string attributeName, string value)
        {
            // Lookup is linear and takes the first attribute with this name; SetValue never adds a
            // second one, so names stay unique unless Attributes is replaced or edited directly.
            ConfigAttribute attribute = Attributes.FirstOrDefault(x => x.Name == attributeName);
            if (attribute == null)
            {
                attribute = new ConfigAttribute(attributeName);
                Attributes.Add(attribute);
            }
            attribute.Value = value;
        }

        public string GetValue(string attributeName)
        {
            ConfigAttribute result = Attributes.FirstOrDefault(x => x.Name == attributeName);
            if(result == null)
                return null;

            return result.Value;
        }

        public void SetValue(string attributeName, DateTime value)
        {
            SetValue(attributeName, value.ToStringRuFormat());
        }

        public void SetValue(string attributeName, decimal value)
        {
            // Example: 1.5m is stored as "1.5" even where the local decimal separator is a comma,
            // and GetDecimalValue reads it back as 1.5.
            SetValue(attributeName, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetValue(string attributeName, bool value)
        {
            // bool.ToString gives "True" or "False", which Boolean.Parse in GetBoolValue accepts.
            SetValue(attributeName, value.ToString());
        }
        
        public void SetValue(string attributeName, int value)
        {
            SetValue(attributeName, value.ToString(CultureInfo.InvariantCulture));
        }

        public bool? GetBoolValue(string attributeName)
        {
            string s = GetValue(attributeName);
            if (s == null)
                return null;

            // Text that is present but unparsable throws a FormatException instead of returning
            // null; the int and decimal getters behave the same way.
            return Boolean.Parse(s);
        }

        public int? GetIntValue(string attributeName)
        {
            string s = GetValue(attributeName);
            if (s == null)
                return null;

            return int.Parse(s, CultureInfo.InvariantCulture);
        }

        public decimal? GetDecimalValue(string attributeName)
        {
            string s = GetValue(attributeName);
            if (s == null)
                return null;

            return decimal.Parse(s, CultureInfo.InvariantCulture);
        }

        public void SetObject<T>(string attributeName, T obj)
        {
            // The object is stored as its JSON text, and GetObject deserializes that text back
            // into T.
            SetValue(attributeName, JsonConvert.SerializeObject(obj));
        }

        public T GetObject<T>(string attributeName)
        {
            return JsonConvert.DeserializeObject<T>(GetValue(attributeName));
        }

        public bool Contains(string attributeName)
        {
            return Attributes.WithEnumerable().Any(x => x.Name == attributeName);
        }
    }
}
