/*
 * Extension methods for Fluent NHibernate mappings: component column prefixes passed through
 * Transliter.Translate, and typed column defaults.
 */
using FluentNHibernate.Mapping;

namespace Mirivex.NHibernate
{
    public static class NHibernatMappingExtensions
    {
        public static void TranslitedColumnPrefix<TComponent>(this ReferenceComponentPart<TComponent> component, string prefix)
        {
            component.ColumnPrefix(new Transliter().Translate(prefix));
        }

        public static void TranslitedColumnPrefix<TComponent>(this ComponentPart<TComponent> component, string prefix)
        {
            component.ColumnPrefix(new Transliter().Translate(prefix));
        }

        public static void Default<TValue>(this PropertyPart propertyPart, TValue value) where TValue: struct
        {
            // An enum becomes its integer value as text, so a member with value 2 gives "2"; other
            // structs use ToString, so 5 gives "5".
            var stringValue = typeof (TValue).IsEnum ? System.Convert.ToInt32(value).ToString() : value.ToString();
            propertyPart.Default(stringValue);
        }
    }
}
