/*
 * Runs ПроверкаСпецификацийНаПостановления with the 1119 weapon-admission restriction and reduces
 * the result to distinct ОКПД2/КТРУ codes of the matched and unmatched specifications. It then
 * emits at most one warning. If matched and unmatched codes are mixed, it asks for the purchase to
 * be split. If all codes match and a contract exists with Russian origin, it warns against
 * substitution. If all codes match and there is no contract, it asks for the article 14
 * restriction to be set. With no matched codes, the result stays empty.
 */
using System.Linq;
using Costs.Decree.Постановления.Постановление1119;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление1119Validator : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;

        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление1119Validator(IКтруLookupService ктруLookupService)
        {
            // The checker is created once per validator around the restriction object, and every
            // Validate call reuses it.
            var проверяемое = new Постановление1119ОграничениеДопускаОружия();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(проверяемое, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, Decree.Models.ЗаконEnum закон = Decree.Models.ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();
            PurchaseCheckResult результат = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var codeList = результат.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();
            // Unmatched specifications without a code are dropped here, so they cannot trigger the
            // split warning; matched codes are not filtered for null.
            var codeList2 = результат.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Where(x => x != null).Distinct().ToList();
            if (codeList.Any())
            {
                if (codeList2.Any())
                {
                    validationResult.AddWarning($"Для возможности применения ПП РФ N 1119 не могут быть предметом одного контракта товары, включенные в постановление ({string.Join(", ", codeList)}) и не включенные в него ({string.Join(", ", codeList2)}). Необходимо разделить закупку.");
                }
                else if (проверяемая.Закупка?.Контракт != null)
                {
                    // Origin is taken from the contract's specifications; only
                    // ПроисхождениеТРУ.Российские yields a warning, and any other origin leaves
                    // the result empty.
                    var происхождение = проверяемая.Закупка.Контракт.GetПроисхождениеПоСпецификациям();
                    if (происхождение == ПроисхождениеТРУ.Российские)
                    {
                        validationResult.AddWarning($"Согласно ПП РФ N1119, п.3, при исполнении контракта, заключенного с учетом условий данного постановления, замена товаров с кодами {string.Join(", ", codeList)} на отдельные виды спортивного оружия, патронов, не производимые на территории ЕАЭС и замена страны-производителя не допускаются.");
                    }
                }
                else
                {
                    // The suffix makes the word plural only for several codes: two distinct codes
                    // give "коды", one gives "код".
                    validationResult.AddWarning($"На товары, включенные в код{(codeList.Count() > 1 ? "ы" : "")} {string.Join(", ", codeList)}, распространяются ограничения допуска в соответствии с ПП РФ N 1119, установите ограничение по ст.14 N 44-ФЗ");
                }
            }
            return validationResult;
        }
    }
}
