/*
 * Warns, for any 44-FZ purchase, when its specifications match the 737-r list, with a message
 * about advance payments on deliveries longer than 30 days. The constructor wraps the order in a
 * specification checker. Validate filters only by law, takes the distinct codes of matched
 * specifications and joins them unquoted into one warning. Unlike the 455-r validator, it does not
 * check whether an advance is stated, so every matched code is reported.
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
    public class Постановление737Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление737Validator(IКтруLookupService ктруLookupService)
        {
            var постановление = new Распоряжение737ЗапретАвансовыхПлатежей();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 737Р Постановлению
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            // Law is the only filter; placement type and advance flags are not consulted.
            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_44)
                return result;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // Distinct codes of specifications on the 737-r list; these are the codes the warning
            // reports.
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

            // With no matched codes no warning is added.
            if (!invalidCodes.Any())
                return result;

            result.AddWarning(
                $"Согласно распоряжению Правительства РФ от 21 апреля 2016 г. N 737-р получателям средств федерального бюджета нельзя делать авансовые платежи, если срок поставки превышает 30 дней со дня заключения контракта, кроме контрактов с СМП и СОНКО. Коды: {string.Join(", ", invalidCodes)}");

            return result;
        }
    }
}
