/*
 * Flags contest purchases whose specification codes fall on the 471 list; the message tells the
 * user a contest cannot be held and the procurement method must change. The constructor binds a
 * specification checker to the 471 decree. Validate asks the private helper whether the placement
 * type is a contest, then collects the distinct matched codes. If there are any, it adds one item
 * with number 2019, whose text lists the codes on the first line and the instruction on the
 * second. Other placement types, and purchases with no matched codes, yield an empty result.
 */
using System.Linq;
using System.Text;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Постановление471;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Domain.Standard_1_2;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление471Validator : IПостановлениеValidator
    {
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        private readonly IКтруLookupService ктруLookupService;

        public Постановление471Validator(IКтруLookupService ктруLookupService)
        {
            var постановление = new Постановление471();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 471 Постановлению для ФЗ-44
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            // The helper looks only at the placement type; this validator does not check the law
            // at all.
            if (!НужнаПроверкаРаспоряжения471(проверяемая.СпособЗакупки))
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

            var invalidCodes = matchedCodes;

            var message = new StringBuilder();
            // Count() > 0 is the same test as Any() here. When no code matches, nothing is added
            // and the builder is discarded.
            if (invalidCodes.Count() > 0)
            {
                message.Append($"Под распоряжение Правительства №471-р попадают коды: {string.Join(", ", invalidCodes)}");
                // Puts a line break between the list of codes and the instruction, so the item
                // text has two lines.
                message.AppendLine();
                message.Append("Нельзя проводить конкурс (ч.2 ст.59 44-ФЗ). Измените способ закупки.");
                // Recorded through AddItem with the number 2019 rather than through AddWarning.
                result.AddItem(2019, message.ToString());
            }

            return result;
        }

        /// <summary>
        /// True only for the Конкурс placement type; every other type skips the 471 check.
        /// </summary>
        private static bool НужнаПроверкаРаспоряжения471(IСпособЗакупкиДляПостановлений способЗакупки)
        {
            return способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс;
        }
    }
}
