/*
 * Warns when a purchase that states an advance payment contains specifications matched by the 21-р
 * rule. Validate first filters by the law mapped to ФЗ_94 and by the two advance flags. It then
 * hands matching to a ПроверкаСпецификацийНаПостановления built in the constructor around
 * Распоряжение21рЗапретАвансовыхПлатежей and the lookup service. One warning lists the distinct
 * matched codes.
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
    /// <summary>
    /// Warns about advance payments for matched codes; only purchases under the law mapped to
    /// ВторойПостФФЗ94 are checked.
    /// </summary>
    public class Распоряжение21рValidator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Распоряжение21рValidator(IКтруLookupService ктруLookupService)
        {
            var распоряжение21р = new Распоряжение21рЗапретАвансовыхПлатежей();
            // The checker pairs the 21-р rule with the lookup service, and every Validate call
            // reuses this one instance.
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(распоряжение21р, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();

            // A purchase whose law does not map to ФЗ_94 returns an empty result before any
            // specification lookup.
            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_94)
            {
                return validationResult;
            }

            // Checked only if an advance is stated in the purchase or in the contract.
            if (!проверяемая.АвансУказан && !проверяемая.АвансВКонтрактеУказан)
            {
                return validationResult;
            }

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // Distinct drops repeated codes, so two specifications with the same code list it
            // once.
            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();

            // Built but unused; only the matched codes reach the message.
            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Distinct().Where(x => x != null)
                .ToList();

            if (!matched.Any())
            {
                return validationResult;
            }

            // Matched codes are joined with ", ", so two codes give "A, B" after "с кодом:".
            validationResult.AddWarning($"Согласно распоряжению Правительства РФ от 16 января 2018 г. N 21-р получателям средств федерального бюджета нельзя делать авансовые платежи при закупке товаров, работ, услуг с кодом: {string.Join(", ", matched)}");

            return validationResult;
        }
    }
}
