/*
 * For national-project purchases published before the 2025 cutoff, checks codes against appendix 2
 * of order 126н and compares the result with the ПреференцииТРУизТС flag. The three conditions in
 * Validate cannot be true together, so at most one warning is added. The possible cases are: all
 * codes matched without the preference set, a mix of matched and unmatched codes, or no codes
 * matched with the preference set.
 */
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators
{
    public class Приказ126нПеречень2Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private IПостановлениеChecker постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Приказ126нПеречень2Validator(IКтруLookupService ктруLookupService)
        {
            постановление = new Costs.Decree.Постановления.Приказ126нПеречень2.Приказ126нПеречень2();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var validationResult = new ValidationResult();

            // Purchases without the Нацпроект flag, and those for which
            // ДатаПубликацииПослеПервогоЯнваря2025Года is true, return an empty result.
            if (!проверяемая.Нацпроект || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
                return validationResult;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var спецификации = проверяемая.GetСпецификации().ToList();
            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();
            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).ToList();

            // This branch requires every code to match. For example, codes {A, B}, all matched
            // with the preference unset, produce the 20% preference reminder.
            if (matched.Any() && !notMatched.Any() && !проверяемая.ПреференцииИТребования.ПреференцииТРУизТС)
            {
                validationResult.AddWarning("Под Приказ 126н (приложение 2) попадают коды (" + string.Join(", ", matched) + "). Установите преференции в размере 20% для Приказа №126н по ст.14 Закона 44-ФЗ (если закупка по нацпроекту).");
            }
            // Mixed codes get the split warning whether or not the preference is set.
            if (matched.Any() && notMatched.Any())
            {
                validationResult.AddWarning("Не могут быть предметом одного контракта товары из Приложения 2 Приказа № 126н (" + string.Join(", ", matched) + ") и товары, отсутствующие в нем. Необходимо разделить закупку.");
            }
            // This branch requires that nothing matched. A preference set on a purchase with only
            // unmatched codes is flagged.
            if (!matched.Any() && notMatched.Any() && проверяемая.ПреференцииИТребования.ПреференцииТРУизТС)
            {
                validationResult.AddWarning("Под Приказ 126н (приложение 2) не попадают коды (" + string.Join(", ", notMatched) + "). Не устанавливайте ограничение допуска по ст. 14 Закона 44-ФЗ для Приказа №126н.");
            }

            return validationResult;
        }
    }
}
