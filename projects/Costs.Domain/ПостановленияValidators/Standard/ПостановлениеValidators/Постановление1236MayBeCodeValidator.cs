/*
 * Adds a warning for a purchase under law ФЗ_223 whose specifications carry ОКПД2 or КТРУ codes
 * matched by Постановление1236ОбУстановленииЗапретаНаДопускПОMayBeCode. Validate returns an empty
 * ValidationResult at the first gate that fails; otherwise it adds one warning listing the matched
 * codes. ПостановленияValidatorService runs it right after Постановление1236Validator, which uses
 * the same gates with a different checker.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Постановление1236;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators
{
    public class Постановление1236MayBeCodeValidator : IПостановлениеValidator
    {
        private readonly IПостановлениеChecker постановление;
        private readonly ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        private readonly IКтруLookupService ктруLookupService;

        /// <summary>
        /// The checker is fixed here and handed, with the lookup service, to
        /// ПроверкаСпецификацийНаПостановления, which does all the code matching for Validate.
        /// </summary>
        public Постановление1236MayBeCodeValidator(Domain.Interfaces.IКтруLookupService ктруLookupService)
        {
            this.постановление = new Постановление1236ОбУстановленииЗапретаНаДопускПОMayBeCode();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new ValidationResult();

            if (проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
            {
                return result;
            }

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_223)
            {
                return result;
            }
            
            // All is true on an empty list, so a purchase with no specifications also gets the
            // empty result.
            if (проверяемая.GetСпецификации().All(x => string.IsNullOrEmpty(x.GetОкпд2OrКтру())))
            {
                return result;
            }

            var matchedSpecifications = проверкаСпецификацийНаПостановления
                .CheckPurchase(проверяемая)
                .MatchedSpecifications
                .Select(x => x.Specification.GetОкпд2OrКтру()).ToList();

            if (matchedSpecifications.Any())
            {
                // Distinct only shapes the message: matched codes A, A, B are shown as "A, B".
                result.AddWarning($"Код {string.Join(", ", matchedSpecifications.Distinct())} может попадать под запрет допуска иностранного программного обеспечения (постановление 1236).");
            }
            
            return result;
        }
    }
}
