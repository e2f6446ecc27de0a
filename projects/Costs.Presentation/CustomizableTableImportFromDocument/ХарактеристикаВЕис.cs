/*
 * Converts a domain characteristic into the strings that the characteristic cell rows expose. The
 * base constructor computes every field once. Subclasses choose which fields to expose through
 * EisCell properties and report their width through ЗанимаемоеКоличествоЯчеек.
 */
using System.Globalization;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Domain.EisMappings;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal abstract class ХарактеристикаВЕис : IХарактеристикаВЕис
    {
        public abstract int ЗанимаемоеКоличествоЯчеек { get; }
        protected string Наименование { get; private set; }
        protected string Тип { get; private set; }
        protected string Едизм { get; private set; }
        protected string ЗначениеКачественнойХарактеристики { get; private set; }
        protected string КонкретноеЗначениеКоличественнойХарактеристики { get; private set; }
        protected string ДиапазонЗначенийКоличественнойХарактеристики { get; private set; }
        protected string Инструкция { get; private set; }

        protected ХарактеристикаВЕис(Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
        {
            Наименование = характеристикаОбъектаЗакупки.Наименование;
            // Qualitative gives "1"; every other type gives "2".
            Тип = характеристикаОбъектаЗакупки.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная ? "1" : "2";

            // The unit is read only from the first quantitative value; with no values, or for a
            // qualitative characteristic, it stays null.
            if (характеристикаОбъектаЗакупки.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная
            && характеристикаОбъектаЗакупки.КоличественныеЗначения.Count > 0)
            {
                Едизм = характеристикаОбъектаЗакупки.КоличественныеЗначения.First()?.ЕдиницаИзмерения?.КодОКЕИ
                    ?? string.Empty;
            }

            if (характеристикаОбъектаЗакупки.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
            {
                // Qualitative values are joined with ';' using each value's ToString.
                ЗначениеКачественнойХарактеристики = string.Join(";", характеристикаОбъектаЗакупки.КачественныеЗначения);
            }
            else if (характеристикаОбъектаЗакупки.КоличественныеЗначения.Count > 0)
            {
                var значение = характеристикаОбъектаЗакупки.КоличественныеЗначения.First();

                // Each characteristic fills either the range or the concrete value, never both. A
                // concrete value keeps up to four decimals: 0.123456 gives "0.1235".
                if (значение.УказанДиапазон)
                {
                    ДиапазонЗначенийКоличественнойХарактеристики = значение.ДиапазонЗначений.ToEisString();
                }
                else
                {
                    КонкретноеЗначениеКоличественнойХарактеристики = значение.КонкретноеЗначение
                        ?. ToString("0.####", CultureInfo.InvariantCulture);
                }
            }

            // An empty string, not null, when no instruction is set.
            Инструкция = характеристикаОбъектаЗакупки.Инструкция?.GetAttribute<EisCodeAttribute>().Code ?? string.Empty;
        }
    }
}
