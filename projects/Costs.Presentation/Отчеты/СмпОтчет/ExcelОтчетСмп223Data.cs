/*
 * Turns a CustomОтчетСМП223Calculator into the formatted strings an SMP 223 Excel template reads.
 * The constructor does all the work in one pass. It copies the year and the customer details and
 * writes four values per indicator into TagValueDictionary. It then sums the indicators up to
 * ВсеДоговорыБезИсключений into the four total properties and rounds the four shares. Money goes
 * through DecToStr and is shown in thousands, while counts and percentages go through
 * DecToStrAsIs. Every property has a private setter, so only TagValueDictionary can change after
 * construction.
 */
using System.Collections.Generic;
using Costs.Tools.Core;
using Costs.Domain;
using Mirivex.Clr;
using System;
using System.Linq;

namespace Costs.Presentation.Отчеты.СмпОтчет
{
    public class ExcelОтчетСмп223Data
    {
        /// <summary>
        /// Keys have the form "{indicator number}.{1..4}" and hold formatted values.
        /// ОтчетСмп223ReportDataSource falls back to this dictionary for tags that are not property
        /// names.
        /// </summary>
        public Dictionary<string, string> TagValueDictionary { get; } = new Dictionary<string, string>();

        public string Год { get; private set; }

        public string Наименование { get; private set; }
        public string Контакты { get; private set; }
        public string ИНН { get; private set; }
        public string КПП { get; private set; }
        public string ОКОПФ { get; private set; }

        public string СуммаВсеЗаключеныеВОтчетномГоду { get; private set; }
        public string КоличествоВсеЗаключеныеВОтчетномГоду { get; private set; }
        public string ЗапланированоВыплатитьВГодуПоВсемКонтрактам { get; private set; }
        public string КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду { get; private set; }

        public string ДоляСМСП { get; private set; }
        public string ДоляСМСПСредиСМСП { get; private set; }
        public string ДоляМикро { get; private set; }
        public string ДоляМикроСредиСМСП { get; private set; }

        public ExcelОтчетСмп223Data(CustomОтчетСМП223Calculator customCalculator)
        {
            Год = customCalculator.Год.ToString();
            InitЗаказчикRelatedFields(customCalculator.Заказчик, customCalculator.ЗаказчикОргПравоваяФормаОписание);
            FillTagValueDictionary(customCalculator);
            FillMainValues(customCalculator);
        }

        private void InitЗаказчикRelatedFields(Заказчик заказчик, string заказчикОргПравоваяФормаОписание)
        {
            Наименование = заказчик.Наименование;

            // Order is address, phone, e-mail, separated by single spaces. A part that yields null
            // interpolates as empty text and leaves its spaces in place.
            Контакты = $"{заказчик.Адрес} {заказчик.КонтактнаяИнформация.With(x => x.Телефон)} {заказчик.КонтактнаяИнформация.With(x => x.ЭлектроннаяПочта)}";
            ИНН = заказчик.ИНН;
            КПП = заказчик.КПП;
            ОКОПФ = заказчик.ОргПравоваяФормаКод;
        }

        /// <summary>
        /// An indicator whose enum value is 3 gives "3.1" and "3.3" (money, in thousands) and "3.2"
        /// and "3.4" (counts). Every indicator is written here, including the ones the totals leave
        /// out. Add throws ArgumentException if two indicators produce the same tag.
        /// </summary>
        private void FillTagValueDictionary(CustomОтчетСМП223Calculator customCalculator)
        {
            foreach (var kvp in customCalculator.Расшифровка)
            {
                var показательОтчетаСМП223 = kvp.Key;
                var расшифровкаПоказателяОтчетаСМП223 = kvp.Value;

                // The cast takes the enum's underlying number, so renumbering
                // ПоказательОтчетаСМП223 changes the tags the template must use.
                var tag = (int) показательОтчетаСМП223;

                TagValueDictionary.Add($"{tag}.1", DecToStr(расшифровкаПоказателяОтчетаСМП223.СуммаВсеЗаключеныеВОтчетномГоду));
                TagValueDictionary.Add($"{tag}.2", DecToStrAsIs(расшифровкаПоказателяОтчетаСМП223.КоличествоВсеЗаключеныеВОтчетномГоду));
                TagValueDictionary.Add($"{tag}.3", DecToStr(расшифровкаПоказателяОтчетаСМП223.ЗапланированоВыплатитьВГодуПоВсемКонтрактам));
                TagValueDictionary.Add($"{tag}.4", DecToStrAsIs(расшифровкаПоказателяОтчетаСМП223.КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду));
            }
        }

        /// <summary>
        /// An empty selection sums to 0 and prints "0". The four shares are used as the calculator
        /// returns them and are only rounded, not divided by 1000.
        /// </summary>
        private void FillMainValues(CustomОтчетСМП223Calculator customCalculator)
        {
            СуммаВсеЗаключеныеВОтчетномГоду = DecToStr(customCalculator
                .Расшифровка
                .Values
                .Where(ВсеАвтоПлюсРучные)
                .Sum(c => c.СуммаВсеЗаключеныеВОтчетномГоду));

            КоличествоВсеЗаключеныеВОтчетномГоду = DecToStrAsIs(customCalculator
                .Расшифровка
                .Values
                .Where(ВсеАвтоПлюсРучные)
                .Sum(c => c.КоличествоВсеЗаключеныеВОтчетномГоду));

            ЗапланированоВыплатитьВГодуПоВсемКонтрактам = DecToStr(customCalculator
                .Расшифровка
                .Values
                .Where(ВсеАвтоПлюсРучные)
                .Sum(c => c.ЗапланированоВыплатитьВГодуПоВсемКонтрактам));

            КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду = DecToStrAsIs(customCalculator
                .Расшифровка
                .Values
                .Where(ВсеАвтоПлюсРучные)
                .Sum(c => c.КоличествоВсеЗаключеныеВПредыдущиеГодыСИсполнениемВОтчетномГоду));

            ДоляСМСП = DecToStrAsIs(customCalculator.ПроцентОбъемаЗакупокУСМСП());
            ДоляСМСПСредиСМСП = DecToStrAsIs(customCalculator.ПроцентОбъемаЗакупокУСМСПСредиСМСП());
            ДоляМикро = DecToStrAsIs(customCalculator.ПроцентОбъемаЗакупокУСМСПМикро());
            ДоляМикроСредиСМСП = DecToStrAsIs(customCalculator.ПроцентОбъемаЗакупокМикроСредиСМСП());
        }

        /// <summary>
        /// Depends on enum order: an indicator numbered above ВсеДоговорыБезИсключений is left out
        /// of the totals, so a new member's position decides whether it is counted.
        /// </summary>
        private bool ВсеАвтоПлюсРучные(CustomРасшифровкаПоказателяОтчетаСМП223 customРасшифровкаПоказателяОтчетаСМП223)
        {
            return customРасшифровкаПоказателяОтчетаСМП223.ПоказательОтчетаСМП223 <= ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений;
        }

        /// <summary>
        /// Divides by 1000, rounds to five places with halves away from zero, then drops trailing
        /// zeros. For example, 1234567.891 becomes 1234.56789 and 1500 becomes "1.5". The separator
        /// follows the current culture.
        /// </summary>
        private string DecToStr(decimal value)
        {
            return Math.Round(value / 1000, 5, MidpointRounding.AwayFromZero).ToString("0.#####");
        }

        /// <summary>
        /// Rounds to two places with halves away from zero and applies no scaling, so 33.335 gives
        /// 33.34.
        /// </summary>
        private string DecToStrAsIs(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("G");
        }
    }
}
