/*
 * Wraps a contract specification line for display. Every property reads the wrapped
 * СпецификацияКонтракта at access time, so assigning a new Спецификация changes all outputs. Unit
 * abbreviations and drug captions come from the delegates passed to the constructor. ToString
 * builds a comma-separated summary, choosing between the drug caption and the description, and
 * between numeric and text quantity.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public class СпецификацияForОбъемViewModel
    {
        #region Свойства анемичной модели

        private readonly Func<ЕдиницаИзмерения, string> _getСокращение;
        private readonly Func<ЛекарственныйПрепарат4Контракт, string>
            _getНаименованиеДозировкаУпаковка;


        public СпецификацияForОбъемViewModel(СпецификацияКонтракта спецификация
            , Func<ЕдиницаИзмерения, string> getСокращение,
            Func<ЛекарственныйПрепарат4Контракт, string> getНаименованиеДозировкаУпаковка)    
        {
            Спецификация = спецификация;
            _getСокращение = getСокращение;
            _getНаименованиеДозировкаУпаковка = getНаименованиеДозировкаУпаковка;
        }

        public СпецификацияКонтракта Спецификация { get; set; }

        #endregion


       
       
        public string Описание => Спецификация.ОписаниеInline;

        public string GUID => Спецификация.GUID;
      
        /// <summary>
        /// N2 follows the current culture, so 1234.5 with abbreviation "u" gives "1 234,50 u" under
        /// a Russian culture. A null quantity formats as empty and Trim leaves just "u". A null
        /// abbreviation leaves only the number, because Trim removes the trailing space.
        /// </summary>
        public string КоличествоСЕдиницейИзмерения =>
            string.Format("{0:N2} {1}", Спецификация.Количество,
                _getСокращение(Спецификация.ЕдиницаИзмерения)).Trim();


        public decimal? Количество => Спецификация.Количество;

        /// <summary>
        /// Количество, записанное числом или текстом
        /// </summary>
        public string КоличествоЧисломИлиТекстом
        {
            get {
                // Text mode returns the trimmed text, or null when no text is set. Numeric mode
                // returns null when Количество has no value.
                if (Спецификация.ИспользоватьКоличествоТекстом)
                    return Спецификация.КоличествоТекстом?.Trim();

                var qty = Спецификация.Количество;

                return qty?.ToString("N2");
            }
        }

        /// <summary>
        /// A null abbreviation becomes an empty string here, so callers of this property never
        /// receive null.
        /// </summary>
        public string ЕдиницаИзмерения => _getСокращение(Спецификация.ЕдиницаИзмерения) ?? "";

        public decimal? ЦенаЗаЕдиницу => Спецификация.ЦенаЗаЕдиницу;

        public decimal? Сумма => Спецификация.Сумма;

        public string ЛекарственныйПрепаратCaption =>
            _getНаименованиеДозировкаУпаковка(Спецификация.GetЛекарственныйПрепарат());


        /// <summary>
        /// Строка, содержащая описание и информацию о стоимости спецификации
        /// </summary>
        public override string ToString()
        {
            var lst = new List<string>();

            // The drug branch ignores ИспользоватьКоличествоTекстом and always shows the numeric
            // quantity, e.g. "caption, 10,00 р., 5,00 u".
            if (Спецификация.СпецификацияСЛекарственнымПрепаратом())
            {
                lst.Add(ЛекарственныйПрепаратCaption);

                if (ЦенаЗаЕдиницу.HasValue)
                    lst.Add($"{ЦенаЗаЕдиницу:N2} р.");

                if (Спецификация.Количество.HasValue)
                    lst.Add(КоличествоСЕдиницейИзмерения);
            }
            else
            {
                lst.Add(Описание);
              
                if (ЦенаЗаЕдиницу.HasValue)
                    lst.Add($"{ЦенаЗаЕдиницу:N2} р.");

                if (Спецификация.ИспользоватьКоличествоТекстом)
                {
                    // Empty text is skipped. The text is added untrimmed, unlike in
                    // КоличествоЧисломИлиТекстом.
                    if (!string.IsNullOrEmpty(Спецификация.КоличествоТекстом))
                        lst.Add(Спецификация.КоличествоТекстом);
                }
                else
                {
                    if (Спецификация.Количество.HasValue)
                        lst.Add(КоличествоСЕдиницейИзмерения);
                }
            }

            // If no parts were added the result is an empty string. A null caption or description
            // is joined as an empty part.
            return string.Join(", ", lst);
        }
    }
}
