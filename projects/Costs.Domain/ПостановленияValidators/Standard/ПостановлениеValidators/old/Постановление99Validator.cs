/*
 * Adds one warning, with item number 99, when the purchase method is covered, the starting maximum
 * price exceeds the limit and the construction-works decree rules match its specifications.
 * Validate runs a chain of guards on method, price, contract state and the experience requirement,
 * and each guard returns an empty ValidationResult. It then asks the
 * ПроверкаСпецификацийНаПостановления built in the constructor for matches and formats their
 * distinct ОКПД2 or КТРУ codes as a dashed list.
 */
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление99Validator : IПостановлениеValidator
    {
        /// <summary>
        /// The comparison with this limit is strict; see IsПревышенаЦенаКонтракта.
        /// </summary>
        private static readonly int МаксимальнаяЦенаКонтракта = 10_000_000;

        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление99Validator(IКтруLookupService ктруLookupService)
        {
            var постановление99 = new Постановление99ОбУстановленииДополнительныхТребований();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление99, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();

            if (!НужнаПроверкаПостановления99(проверяемая.СпособЗакупки))
            {
                return validationResult;
            }

            if (!IsПревышенаЦенаКонтракта(проверяемая.НМЦК))
            {
                return validationResult;
            }

            // For a contract check, only a purchase that has planning data and no contract yet
            // goes on. A null Закупка skips this guard entirely.
            if (проверяемая.Закупка != null && проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.Контракт)
            {
                if (проверяемая.Закупка.ПланированиеЗакупки == null || проверяемая.Закупка.Контракт != null)
                {
                    return validationResult;
                }
            }

            // An experience requirement already set suppresses the warning; a null
            // ПреференцииИТребования counts as not set.
            if (проверяемая.ПреференцииИТребования?.ТребованиеОНаличииОпыта == true)
            {
                return validationResult;
            }

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // Distinct codes feed both the list and the singular or plural wording below.
            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();

            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Distinct().Where(x => x != null)
                .ToList();

            if (!matched.Any())
            {
                return validationResult;
            }

            // Puts each code after the first on a new line after "- ". Codes A and B give "A,"
            // then a line "- B"; the "- " before the first code comes from the message template.
            var codes = string.Join($",{System.Environment.NewLine}- ", matched);
            // The suffix "ы" turns "код" plural when more than one distinct code matched.
            var message = $"При закупке строительных работ, включенных в код{(matched.Count() == 1 ? "" : "ы")} {System.Environment.NewLine}- {codes}, {System.Environment.NewLine}с начальной (максимальной) ценой контракта свыше 10 млн рублей могут устанавливаться дополнительные требования к участникам в соответствии с постановлением ПП РФ N2571 от 29.12.2021";

            // Added as a Warning under item number 99, so it does not block the purchase as an
            // error would.
            validationResult.AddItem(99, message, ValidationResult.ErrorType.Warning, null);

            return validationResult;
        }

        /// <summary>
        /// A price of exactly 10 000 000 returns false, and 10 000 000.01 returns true.
        /// </summary>
        private bool IsПревышенаЦенаКонтракта(decimal ценаКонтракта)
        {
            return ценаКонтракта > МаксимальнаяЦенаКонтракта;
        }

        /// <summary>
        /// True for a request for proposals with one of the four listed subtypes, or for a tender
        /// that is electronic or of the two-stage subtype. Every other placement type returns
        /// false.
        /// </summary>
        private static bool НужнаПроверкаПостановления99(IСпособЗакупкиДляПостановлений способЗакупки)
        {
            return (способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросПредложений
                    && (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЗПП_Однокаскадный
                        || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЗПП_Конкурентный
                        || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЗПП_ПОУсловия
                        || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЗПП_РасширенныйЛист
                        ))
                   || (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                    && (способЗакупки.ВЭлектроннойФорме || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Конкурс_На2этапаЗакупка)
                   );
        }
    }
}
