/*
 * Adds a warning for a purchase under law ФЗ_223 whose specifications carry ОКПД2 or КТРУ codes
 * matched by Постановление1236ОбУстановленииЗапретаНаДопускПО. The warning tells the user to check
 * the software registers and then either set the ban or publish a justification. The gates and
 * matching are the same as in Постановление1236MayBeCodeValidator; only the checker and the
 * message text differ.
 */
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
    public class Постановление1236Validator : IПостановлениеValidator
    {
        private readonly IПостановлениеChecker постановление;
        private readonly ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        private readonly Domain.Interfaces.IКтруLookupService ктруLookupService;

        public Постановление1236Validator(Domain.Interfaces.IКтруLookupService ктруLookupService)
        {
            this.постановление = new Постановление1236ОбУстановленииЗапретаНаДопускПО();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        /// The закон argument is not read; the law comes from the purchase's СпособЗакупки through
        /// ЗаконEnumMapper. Because the gates run first, no КТРУ lookup or decree check happens for
        /// a purchase that fails the date or law test.
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new ValidationResult();

            // When ДатаПубликацииПослеПервогоЯнваря2025Года is true, the purchase gets an empty
            // result without any code checks.
            if (проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
            {
                return result;
            }

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_223)
            {
                return result;
            }

            if (проверяемая.GetСпецификации().All(x => string.IsNullOrEmpty(x.GetОкпд2OrКтру())))
            {
                return result;
            }

            // Only specifications that CheckPurchase kept as direct matches not marked
            // NotActualYet reach this list. Duplicate codes stay in the list and are removed only
            // when the message is built.
            var matchedSpecifications = проверкаСпецификацийНаПостановления
                .CheckPurchase(проверяемая)
                .MatchedSpecifications
                .Select(x => x.Specification.GetОкпд2OrКтру()).ToList();

            if (matchedSpecifications.Any())
            {
                result.AddWarning($"Код {string.Join(", ", matchedSpecifications.Distinct())} включен в Классификатор программ для ЭВМ и БД, утв. приказом №621. Если объектом закупки является программное обеспечение, необходимо проверить наличие его (или его аналогов) в Едином реестре российского ПО (https://reestr.minsvyaz.ru/reestr/) и Едином реестре ПО из стран ЕАЭС. При наличии сведений о них в одном из реестров установите запрет согласно ПП РФ №1236 от 16.11.2015, иначе подготовьте, утвердите и опубликуйте обоснование невозможности соблюдения запрета.");
            }

            return result;
        }
    }
}
