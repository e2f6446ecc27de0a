/*
 * Checks a purchase against decree 878 and reconciles its matched codes with whether the
 * article-14 ban for 878 is set. Validate runs one specification check, builds matched and
 * unmatched code lists, and takes the ban flag from either the НПА codes or the ban text field.
 * When the ban is set, Validate warns if any matched specification has extra characteristics. It
 * then adds at most one of three warnings: split the purchase, the ban is not applicable, or the
 * ban is required.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators
{
    public class Постановление878Validator : IПостановлениеValidator
    {
        private readonly IПостановлениеChecker _decree;
        private readonly ПроверкаСпецификацийНаПостановления _проверкаСпецификацийНаПостановления;
        private readonly IКтруLookupService ктруLookupService;

        public Постановление878Validator(IКтруLookupService ктруLookupService)
        {
            _decree = new Costs.Decree.Постановления.Постановление878ОСтимулированииРадио();
            _проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(_decree, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = default(ЗаконEnum))
        {
            var validationResult = new ValidationResult();

            // Unlike the other validators, this one skips on the закон parameter rather than the
            // purchase's own law, so any value other than ФЗ_223, including the default, is
            // checked.
            if (закон == ЗаконEnum.ФЗ_223 || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
                return validationResult;

            var checkResult = _проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var спецификации = проверяемая.GetСпецификации().ToList();
            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();
            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).ToList();

            // The ban counts as set if either source reports it: the НПА codes or the free-text
            // ЗапретПо14ст field.
            var запретпо14ст = ЗапретПо14СтНпаAnalysis.УстановленЗапрет878(проверяемая.КодыНПА) || ЗапретПо14СтStringAnalysis.УстановленЗапрет878(проверяемая.ЗапретПо14ст);

            if (matched.Any() && запретпо14ст)
            {
                var warningKTRU = new List<string>();
                // The collected codes are only tested for emptiness, so the warning text does not
                // list them.
                foreach (var specificationCheck in checkResult.MatchedSpecifications)
                {
                    if (specificationCheck.Specification.ДополнительныеХарактеристикиExist())
                    {
                        var ktruOkpd2 = specificationCheck.Specification.GetОкпд2OrКтру();
                        warningKTRU.Add(ktruOkpd2);
                    }
                }
                if (warningKTRU.Any())
                {
                    validationResult.AddWarning("Нельзя менять характеристику КТРУ при закупке радиоэлектронной продукции по ПП 878 (п. 5 Правил использования КТРУ ПП 145)");
                }
            }

            // Mixed codes take priority, and the remaining branches run only when there are no
            // mixed codes.
            if (matched.Count > 0 && notMatched.Count > 0)
            {
                validationResult.AddWarning("Некоторые коды " + string.Join(", ", matched) + " попадают под ПП РФ №878 об ограничении на закупку радиоэлектронной продукции, происходящей из иностранных государств. Необходимо разделить закупку и применить ПП РФ №878.");
            }
            else if (matched.Count > 0 || запретпо14ст)
            {
                // When codes matched and the ban is set, the purchase is consistent, so this inner
                // block adds nothing.
                if (!(matched.Count > 0 && запретпо14ст))
                {
                    if (matched.Count == 0 && запретпо14ст)
                    {
                        // With nothing matched, notMatched holds every specification's code.
                        validationResult.AddWarning("В данной закупке ограничение допуска на иностранные товары в соответствии с ПП РФ №878 не устанавливается, так как следующие коды не попадают под Постановление: " + string.Join(", ", notMatched));
                    }
                    else if (matched.Count > 0 && !запретпо14ст)
                    {
                        validationResult.AddWarning("Согласно ПП РФ N878 при закупке радиоэлектронной продукции с кодами " + string.Join(", ", matched) + " необходимо указать ограничение допуска по ст.14 N 44-ФЗ");
                    }
                }
            }

            return validationResult;
        }
    }
}
