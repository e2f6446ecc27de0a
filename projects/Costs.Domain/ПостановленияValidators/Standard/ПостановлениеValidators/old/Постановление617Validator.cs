/*
 * Checks whether the 617 admission restriction under article 14 of 44-FZ is set consistently with
 * a purchase's codes. Validate returns an empty result when
 * ДатаПубликацииПослеПервогоЯнваря2025Года is true. Otherwise it asks the specification checker
 * for matched and unmatched codes and reads whether the restriction is set from the purchase's
 * КодыНПА. A purchase mixing listed and unlisted codes gets a warning to split it. Otherwise, a
 * missing restriction for listed codes or a set restriction for unlisted codes gets a warning.
 * Unlike most validators here, it does not filter by law.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Постановление617;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление617Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        /// <summary>
        /// Decree instance the specification checker is bound to.
        /// </summary>
        private Постановление617 постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление617Validator(IКтруLookupService ктруLookupService)
        {
            постановление = new Постановление617();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(
                постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 617 Постановлению для ФЗ-44
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            if (проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
                return result;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var matchedCodes = checkResult.MatchedSpecifications
                .Select(x => x.Specification.GetОкпд2OrКтру())
                .Distinct()
                .ToList();

            // Nulls are removed, so a purchase whose only unmatched specifications lack a code
            // counts as having no unmatched codes.
            var notMatchedCodes = checkResult.NotMatchedSpecifications
                .Select(x => x.GetОкпд2OrКтру())
                .Where(x => x != null)
                .Distinct()
                .ToList();

            // Whether the 617 restriction is set is decided by ЗапретПо14СтНпаAnalysis from the
            // purchase's normative act codes, not from the specifications.
            var is617EstablishedRestrinction = ЗапретПо14СтНпаAnalysis.УстановленЗапрет617(проверяемая.КодыНПА);

            // The mixed case takes priority and ignores the restriction flag. For example, matched
            // {A} and unmatched {B} produce only the split warning.
            if (matchedCodes.Any() && notMatchedCodes.Any())
                result.AddWarning(
                    $"Не могут быть предметом одного контракта товары из Перечня ПП №617 ({string.Join(", ", matchedCodes)}) и товары, отсутствующие в нем. Необходимо разделить закупку.");
            else
            {
                // Listed codes with no restriction set: the user is told to set it.
                if (matchedCodes.Any() && !is617EstablishedRestrinction)
                    result.AddWarning(
                        $"Под ПП №617 попадают коды ({string.Join(", ", matchedCodes)}). Установите ограничение допуска по ст. 14 Закона 44-ФЗ для ПП №617");

                // Inside this branch at most one of the two warnings can fire, because matched and
                // unmatched codes are never both present here. Unlisted codes with the restriction
                // set: the user is told to remove it.
                if (notMatchedCodes.Any() & is617EstablishedRestrinction)
                    result.AddWarning(
                        $"Под ПП №617 не попадают коды ({string.Join(", ", notMatchedCodes)}). Не устанавливайте ограничение допуска по ст. 14 Закона 44-ФЗ для ПП №617");
            }

            return result;
        }
    }
}
