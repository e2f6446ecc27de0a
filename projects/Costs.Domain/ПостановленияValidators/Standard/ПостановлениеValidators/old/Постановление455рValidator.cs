/*
 * Warns, for 44-FZ purchases that state an advance payment, when any specification code falls on
 * the 455-r order's list. The constructor wraps that order in a specification checker. Validate
 * filters by law and then by whether an advance is stated, either for the purchase or in the
 * contract. It then asks the checker which specifications match and lists their distinct codes in
 * one warning.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление455рValidator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        /// <summary>
        /// Built once per validator around the 455-r list and reused by every Validate call.
        /// </summary>
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление455рValidator(IКтруLookupService ктруLookupService)
        {
            var постановление = new Распоряжение455рЗапретАвансовыхПлатежей();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 455Р Распоряжению для ФЗ-44
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_44)
                return result;

            // Either flag is enough to continue. Only when neither advance is stated does the
            // check end with an empty result.
            if (!проверяемая.АвансУказан && !проверяемая.АвансВКонтрактеУказан)
                return result;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // These are the distinct codes of the specifications the checker found on the list,
            // and they are the codes the warning reports.
            var matchedCodes = checkResult.MatchedSpecifications
                .Select(x => x.Specification.GetОкпд2OrКтру())
                .Distinct()
                .ToList();

            var notMatchedCodes = checkResult.NotMatchedSpecifications
                .Select(x => x.GetОкпд2OrКтру())
                .Where(x => x != null)
                .Distinct()
                .ToList();

            var invalidCodes = matchedCodes;

            // With no matched codes the result stays empty and no warning is added.
            if (!invalidCodes.Any())
                return result;

            // Codes are joined with a comma and a space, without quotes, so codes X and Y appear
            // as X, Y.
            result.AddWarning(
                $"Согласно распоряжению Правительства РФ от 14 марта 2017 г. N 455-р получателям средств федерального бюджета нельзя делать авансовые платежи при закупке товаров, работ, услуг с кодом: {string.Join(", ", invalidCodes)}");

            return result;
        }
    }
}
