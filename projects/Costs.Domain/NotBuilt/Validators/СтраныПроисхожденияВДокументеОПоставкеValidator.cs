/*
 * Finds goods lines in a delivery document that have no country of origin. The method walks each
 * volume of the document. It matches the volume to a contract specification by GUID and considers
 * only specifications of type Товар. It reports a result when the volume has no country and the
 * specification does not name exactly one manufacturer country. Each result carries a fixed
 * message plus context text built from the stage caption, execution number, document number and
 * specification description. With no issues, or no volumes, the list is empty.
 */
using Costs.Domain.Контракты;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Validators
{
    public static class СтраныПроисхожденияВДокументеОПоставкеValidator
    {
        /// <summary>
        /// документОПоставке must be non-null. Null спецификации make every lookup return null, so
        /// every volume is skipped.
        /// </summary>
        public static List<СтраныПроисхожденияВДокументеОПоставкеValidationResult> Validate(string этапCaption, int? номерИсполненияВРамкахЭтапа, ICollection<СпецификацияКонтракта> спецификации, ДокументОПоставке документОПоставке)
        {
            var result = new List<СтраныПроисхожденияВДокументеОПоставкеValidationResult>();

            if (документОПоставке.ОбъемыПоСпецификациям != null)
            {
                foreach (var объемПоСпецификациям in документОПоставке.ОбъемыПоСпецификациям)
                {
                    if (объемПоСпецификациям.GuidСпецификации == null)
                        continue;

                    var спецификация = спецификации?.FirstOrDefault(x => x.GUID == объемПоСпецификациям.GuidСпецификации);

                    if (спецификация == null || спецификация.ТипОбъектаЗакупки != ТипОбъектаЗакупки.Товар)
                        continue;

                    var указанаСтранаПроиcхождения = объемПоСпецификациям.СтранаПроиcхождения != null;
                    // Only a single manufacturer country in the specification counts as implied.
                    // Zero or several countries require the volume to give its own.
                    var указанаСтранаПроизводителяВСпецификации = спецификация.СтраныПроизводителяТовара != null && спецификация.СтраныПроизводителяТовара.Count == 1;
                    if (!указанаСтранаПроиcхождения && !указанаСтранаПроизводителяВСпецификации)
                    {
                        result.Add(new СтраныПроисхожденияВДокументеОПоставкеValidationResult
                        {
                            Text = "Укажите страну происхождения товара в поставке",
                            AdditionalInfo = GetAdditionalInfo(этапCaption, номерИсполненияВРамкахЭтапа, документОПоставке, спецификация)
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Optional parts are left out when null or empty. Example: stage "1.2", execution 3, no
        /// document number and description "X" give " Идентификатор этапа исполнения: 1.2 Номер
        /// исполнения в рамках этапа: '3'. Описание спецификации 'X'."
        /// </summary>
        private static string GetAdditionalInfo(string этапCaption, int? номерИсполненияВРамкахЭтапа, ДокументОПоставке документОПоставке, СпецификацияКонтракта спецификация)
        {
            return " Идентификатор этапа исполнения: " + этапCaption +
                   (номерИсполненияВРамкахЭтапа == null ? "" : $" Номер исполнения в рамках этапа: '{номерИсполненияВРамкахЭтапа}'.") +
                   (string.IsNullOrEmpty(документОПоставке.НомерДокумента) ? "" : " Номер документа поставки: '" + документОПоставке.НомерДокумента + "'.") +
                   (string.IsNullOrEmpty(спецификация.Описание) ? "" : " Описание спецификации '" + спецификация.Описание + "'.");
        }

        public class СтраныПроисхожденияВДокументеОПоставкеValidationResult
        {
            public string Text { get; set; }
            public string AdditionalInfo { get; set; }
        }
    }
}
