/*
 * Reports 223-FZ purchases that contain codes from the 616 list but are not conducted in
 * electronic form. Validate runs a chain of early exits: wrong law, sole supplier, the
 * ОказаниеУслугЕСерификатом placement type, a cancelled purchase, or a procurement already in
 * electronic form. Only after these does it ask the specification checker, built in the
 * constructor around the 616 decree, for matched specifications. Distinct matched codes are quoted
 * and joined into one item with number 616. With no matches the result stays empty.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Постановление616эл;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Domain.Standard_1_2;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление616элValidator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление616элValidator(IКтруLookupService ктруLookupService)
        {
            var постановление = new Постановление616эл();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_223)
                return result;

            // The sole-supplier test is delegated to the procurement method's
            // ЕдинственныйПоставщик method rather than comparing ТипРазмещения.
            if (проверяемая.СпособЗакупки.ЕдинственныйПоставщик())
                return result;

            if (проверяемая.СпособЗакупки.ТипРазмещения == ТипРазмещения.ОказаниеУслугЕСерификатом)
                return result;

            // A null Закупка does not end the check. Only an existing purchase marked as cancelled
            // does.
            if (проверяемая.Закупка != null && проверяемая.Закупка.ЗакупкаОтменена)
                return result;

            // A procurement already in electronic form has nothing to report, so the checker is
            // never called for it.
            if (проверяемая.СпособЗакупки.ВЭлектроннойФорме) return result;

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

            // The quoting is deferred, so it is re-run by both Any and string.Join below. Codes A
            // and B become 'A', 'B'.
            var invalidCodes = matchedCodes
                .Select(x => $"'{x}'");

            if (!invalidCodes.Any())
                return result;

            // Recorded through AddItem with the number 616 rather than as a warning.
            result.AddItem(616,
                $"Закупки товаров/работ/услуг с кодами {string.Join(", ", invalidCodes)}, нужно проводить в электронной форме, согласно ПП РФ N 616");
            return result;
        }
    }
}
