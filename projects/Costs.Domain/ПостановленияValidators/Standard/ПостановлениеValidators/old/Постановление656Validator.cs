/*
 * For 44-FZ purchases, reports specification codes from the 656 list whose goods of foreign origin
 * may not be admitted. When the checked entity is a purchase, the check goes on only if at least
 * one application in its conduct is marked as coming from foreign states. Other entities skip that
 * filter and go straight to the specification checker built in the constructor. Distinct matched
 * codes are quoted and reported together in one item with number 656. No matches leave the result
 * empty.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Постановление656;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Domain.Standard_1_2;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление656Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление656Validator(IКтруLookupService ктруLookupService)
        {
            var постановление = new Постановление656ОЗапретеЗарубежныхТоваровМашиностроения();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 656 Постановлению для ФЗ-44
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_44)
                return result;

            // All returns true on an empty sequence, so a purchase with no applications also ends
            // here with an empty result.
            if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.Закупка)
                if (проверяемая.Закупка.ПроведениеЗакупки.GetЗаявки().All(x => !x.ИзИностранныхГосударств))
                    return result;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var matchedCodes = checkResult.MatchedSpecifications
                .Select(x => x.Specification.GetОкпд2OrКтру())
                .Distinct()
                .ToList();

            var notMatchedCodes = checkResult.NotMatchedSpecifications
                .Select(x => x.GetОкпд2OrКтру())
                .Where(x => x != null)
                .Distinct()
                .ToList();

            // Quoted codes are materialized once; for example, codes A and B become 'A', 'B'.
            var invalidCodes = matchedCodes
                .Select(x => $"'{x}'").ToList();

            // Recorded through AddItem with the number 656 rather than as a warning.
            if (invalidCodes.Any())
                result.AddItem(656,
                    $"В соответствии с постановлением правительства от 14.07.2014 №656, запрещен допуск следующих товаров, происходящих из иностранных государств: {string.Join(", ", invalidCodes)}.");

            return result;
        }
    }
}
