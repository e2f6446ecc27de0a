/*
 * Translates in both directions between a sole-supplier contract basis and a summary-position
 * type, using one fixed table built once in the static constructor. The reverse dictionary is
 * derived from the forward one, so the pairs must stay one-to-one. Both Get overloads return null
 * for a value outside the table instead of throwing.
 */
using System.Collections.Generic;

using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ПГ
{
    public static class ОснованиеЗаключенияКонтрактаЕПToТипИтоговойПозицииMapping
    {
        /// <summary>
        /// Forward table; a basis not listed here has no summary-position type.
        /// </summary>
        private static readonly IDictionary<ОснованиеЗаключенияКонтрактаЕП, ТипИтоговойПозиции> Mapping;

        private static readonly IDictionary<ТипИтоговойПозиции, ОснованиеЗаключенияКонтрактаЕП> BackMapping;

        static ОснованиеЗаключенияКонтрактаЕПToТипИтоговойПозицииMapping()
        {
            Mapping = new Dictionary<ОснованиеЗаключенияКонтрактаЕП, ТипИтоговойПозиции>
            {
                { ОснованиеЗаключенияКонтрактаЕП.ЗакупкаНевысокойСложности, ТипИтоговойПозиции.ЗакупкиДо600ЕП },

                { ОснованиеЗаключенияКонтрактаЕП.ЗакупкаМетодомУпрощенныхЗакупокЕП, ТипИтоговойПозиции.ЗакупкиУчрежденийКультурыДо600 },

                { ОснованиеЗаключенияКонтрактаЕП.ПоДоговоруНаСодержаниеНедвижимогоИлиДвижимогоИмущества, ТипИтоговойПозиции.УслугиПоСодержаниюПомещений },

                { ОснованиеЗаключенияКонтрактаЕП.ПриСоставленииСметы, ТипИтоговойПозиции.СлужебнаяКомандировка },

                { ОснованиеЗаключенияКонтрактаЕП.ПреподавательскиеУслуги, ТипИтоговойПозиции.ПреподавательскиеУслуги },

                { ОснованиеЗаключенияКонтрактаЕП.УслугиЭкскурсовода, ТипИтоговойПозиции.УслугиЭкскурсовода },

                { ОснованиеЗаключенияКонтрактаЕП.ОбработкаСтатистическихДанных, ТипИтоговойПозиции.ОбработкаСтатистическихДанных }
            };

            // Built by swapping each forward pair. Dictionary.Add throws on a repeated key, so two
            // bases mapped to the same type would make the static constructor fail and leave the
            // class unusable.
            BackMapping = new Dictionary<ТипИтоговойПозиции, ОснованиеЗаключенияКонтрактаЕП>();
            foreach (var pair in Mapping)
            {
                BackMapping.Add(pair.Value, pair.Key);
            }
        }

        /// <summary>
        /// For example, ПреподавательскиеУслуги gives ТипИтоговойПозиции.ПреподавательскиеУслуги;
        /// an unlisted basis gives null.
        /// </summary>
        public static ТипИтоговойПозиции? Get(ОснованиеЗаключенияКонтрактаЕП основание)
        {
            if (Mapping.ContainsKey(основание))
                return Mapping[основание];
            return null;
        }

        /// <summary>
        /// For example, СлужебнаяКомандировка maps back to ПриСоставленииСметы; a type outside the
        /// table gives null.
        /// </summary>
        public static ОснованиеЗаключенияКонтрактаЕП? Get(ТипИтоговойПозиции тип)
        {
            if (BackMapping.ContainsKey(тип))
                return BackMapping[тип];

            return null;
        }
    }
}
