/*
 * Runs ПроверкаСпецификацийНаПостановления with the 1221 energy-efficiency object. It adds one
 * warning listing the distinct ОКПД2/КТРУ codes of matched specifications, asking for efficiency
 * requirements in the purchase description. With no matches, the result is empty.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Постановление1221;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление1221Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;

        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        /// <summary>
        /// ПП1221 об энергетической эффективности
        /// </summary>
        public Постановление1221Validator(IКтруLookupService ктруLookupService)
        {
            var проверяемое = new Постановление1221ОбЭнергетическойЭффективности();
            // The checker is built once in the constructor and shared by all later Validate calls.
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(проверяемое, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();
            var результат = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var codeList = результат.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();
            var codeList2 = результат.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Where(x => x != null).Distinct().ToList();

            // Only matched codes decide the outcome; unmatched specifications never add anything
            // here.
            if (codeList.Any())
            {
                // Codes are joined with a comma and a space, so two matched codes "A" and "B" are
                // listed as "A, B".
                validationResult.AddWarning("Необходимо установить требования энергетической эффективности в описание объекта закупки (например, в тех.задание), согласно ПП РФ №1221 от 31.12.2009 для кодов: " + string.Join(", ", codeList));
            }
            return validationResult;
        }
    }
}
