/*
 * Reads description attributes from enum members and from types, and maps text back to an enum
 * value. Enum lookups go through the member name: Enum.GetName turns the value into a name, and
 * the public field with that name is queried for the attribute. MapAttr runs in reverse: it turns
 * an enum value into its name and passes that name to MapAttrString, which searches another enum
 * for a member whose mapped attribute text equals it.
 */
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Mirivex.Helpers
{
    public static class AttributeReflectionUtil
    {
        /// <summary>
        /// v must be an enum value, because Enum.GetName throws ArgumentException for other types.
        /// The method returns null when v is null, when the value has no defined member name, or
        /// when the member lacks the attribute.
        /// </summary>
        public static TAttribute GetEnumElementAttributeValue<TAttribute>(this object v)
            where TAttribute : Attribute
        {
            if (v == null)
            {
                return default;
            }

            var type = v.GetType();
            var name = Enum.GetName(type, v);

            if (string.IsNullOrEmpty(name))
            {
                return default;
            }

            return (TAttribute)Attribute.GetCustomAttribute(type.GetField(name), typeof(TAttribute));
        }

        public static string GetMirivexDescription(this object v)
        {
            return v.GetEnumElementAttributeValue<Description>()?.Text;
        }

        public static string GetDotnetDescription(this object v)
        {
            return v.GetEnumElementAttributeValue<System.ComponentModel.DescriptionAttribute>()?.Description;
        }

        /// <summary>
        /// Prefers the Mirivex Description attribute and falls back to
        /// System.ComponentModel.DescriptionAttribute; returns the first constructor argument as
        /// text.
        /// </summary>
        public static string GetMirivexTypeDescription(this Type type)
        {
            if (type == null)
                return null;
            var confType = type.GetTypeInfo();

            var custAttrData = confType.CustomAttributes.Where(x => x.AttributeType == typeof(Description)).ToArray();
            if (custAttrData == null || custAttrData.Length == 0)
                custAttrData = confType.CustomAttributes.Where(x => x.AttributeType == typeof(System.ComponentModel.DescriptionAttribute)).ToArray();
            if (custAttrData != null && custAttrData.Any())
                return custAttrData[0].ConstructorArguments[0].Value.ToString();
            return null;
        }

        public static TTo? MapAttr<TTo, TAttr>(this object code, Func<TAttr, string> map)
            where TTo : struct
            where TAttr : Attribute
        {
            if (code == null)
            {
                return null;
            }

            // The source member's name, not its attribute text, is what gets matched. For example,
            // a value named Bar finds the TTo member whose attribute maps to "Bar".
            string name = Enum.GetName(code.GetType(), code);

            if (name == null)
            {
                return null;
            }

            return MapAttrString<TTo, TAttr>(name, map);
        }

        public static TTo? MapAttrString<TTo, TAttr>(this string code, Func<TAttr, string> map)
            where TTo : struct
            where TAttr : Attribute
        {
            if (string.IsNullOrEmpty(code))
            {
                // default here is a null TTo?, the same result as no match.
                return default;
            }

            // TTo must be an enum, or Enum.GetValues throws. For a member without TAttr the map
            // delegate receives null, so map must handle null.
            var fits = GetEnumValues<TTo>()
                .Where(x => map(x.GetEnumElementAttributeValue<TAttr>()) == code).ToList();

            // No match and an ambiguous match, where two members map to the same text, both give
            // null instead of picking a member.
            if (fits.Count != 1)
            {
                return default;
            }

            return fits.Single();
        }

        private static IEnumerable<T> GetEnumValues<T>()
            where T : struct
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                yield return value;
            }
        }
    }
}
