/*
 * Collects errors for goods in a delivery document whose country of origin is known neither from
 * the delivery line nor from its contract specification. Each volume line is matched to a
 * specification by GUID. Lines without a GUID, without a matching specification, or whose
 * specification is not Товар are skipped. The stage caption, execution number, document number and
 * specification description are joined into AdditionalInfo to locate each problem.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;

namespace Costs.Domain.Validators
{
    public static class СтраныПроисхожденияВДокументеОПоставкеValidator
    {
        public class СтраныПроисхожденияВДокументеОПоставкеValidationResult
        {
            public string Text { get; set; }

            public string AdditionalInfo { get; set; }
        }

        public static List<СтраныПроисхожденияВДокументеОПоставкеValidationResult>
            Validate (string этапCaption, int? номерИсполненияВРамкахЭтапа, ICollection<СпецификацияКонтракта> спецификации
                        , ДокументОПоставке документОПоставке)
        {
            var errors = new List<СтраныПроисхожденияВДокументеОПоставкеValidationResult>();

            // A null volume list returns an empty list. A null спецификации collection also ends
            // with no errors, because every lookup then yields null and the line is skipped.
            if (документОПоставке.ОбъемыПоСпецификациям != null)
            {
                foreach (var объемПоСпецификациям in документОПоставке.ОбъемыПоСпецификациям)
                {
                    if (объемПоСпецификациям.GuidСпецификации == null)
                        continue;

                    var спецификация = спецификации?.FirstOrDefault(x => x.GUID == объемПоСпецификациям.GuidСпецификации);
                    if (спецификация == null || спецификация.ТипОбъектаЗакупки != ТипОбъектаЗакупки.Товар)
                        continue;

                    var countryIsSetInСпецификацияОбъема = объемПоСпецификациям.СтранаПроиcхождения != null;
                    
                    // The specification supplies the country only when it lists exactly one. With
                    // none or several, the delivery line must carry its own country.
                    var countryIsSetInСпецификация = спецификация.СтраныПроизводителяТовара != null
                                                   && спецификация.СтраныПроизводителяТовара.Count == 1;

                    if (!countryIsSetInСпецификацияОбъема && !countryIsSetInСпецификация)
                    {
                        errors.Add(new СтраныПроисхожденияВДокументеОПоставкеValidationResult
                        {
                            Text = "Укажите страну происхождения товара в поставке",
                            AdditionalInfo = GetAdditionalInfo(этапCaption, номерИсполненияВРамкахЭтапа, документОПоставке, спецификация)
                        });
                    }
                }
            }

            return errors;
        }

        private static string GetAdditionalInfo(string этапCaption, int? номерИсполненияВРамкахЭтапа, ДокументОПоставке документОПоставке, СпецификацияКонтракта спецификация)
        {
            // Optional parts appear only when present. For example, caption 'Э1', number 2, no
            // document number and description 'Бумага' give " Идентификатор этапа исполнения: Э1
            // Номер исполнения в рамках этапа: '2'. Описание спецификации 'Бумага'."
            return " Идентификатор этапа исполнения: " + этапCaption
                + (номерИсполненияВРамкахЭтапа == null ? "" : $" Номер исполнения в рамках этапа: '{номерИсполненияВРамкахЭтапа}'.")
                + (string.IsNullOrEmpty(документОПоставке.НомерДокумента) ? "" : " Номер документа поставки: '" + документОПоставке.НомерДокумента + "'.")
                + (string.IsNullOrEmpty(спецификация.Описание) ? "" : " Описание спецификации '" + спецификация.Описание + "'.");
        }
    }
}
