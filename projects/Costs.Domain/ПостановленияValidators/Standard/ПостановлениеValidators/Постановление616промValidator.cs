/*
 * Checks a 44-FZ purchase against decree 616 and reports mismatches between its matched codes and
 * whether the decree-616 ban is set in the purchase's КодыНПА. The constructor loads the decree's
 * embedded data once and keeps the mask code group taken from it. Validate first looks for a mix
 * of matched and unmatched codes, which produces a single split warning and returns early. When
 * the codes are not mixed, Validate compares the matched codes, the ban flag and a mask-purchase
 * flag based on dates before 2022. Finally, it warns when unmatched codes sit alongside a ban that
 * is set.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Clr.Standard;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators
{
    public class Постановление616промValidator : IПостановлениеValidator
    {
        /// <summary>
        /// This is the CustomType of the decree comment that holds the mask codes in the embedded
        /// data.
        /// </summary>
        private const string MasksCustomType = "П616_Маски";

        private readonly IПостановлениеChecker постановление;
        private readonly ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        private readonly DecreeInfoData Data;
        private readonly global::System.Collections.Generic.IReadOnlyCollection<DecreeCode> Маски;
        private readonly IКтруLookupService ктруLookupService;

        public Постановление616промValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Costs.Decree.Постановления.Постановление616пром.Постановление616ИностранныеПромышленныеТовары();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);

            Data = EmbeddedDataReaderПостановления.ReadПостановление616ПромEmbedded();
            // First throws InvalidOperationException when no comment has this type, so
            // construction fails rather than leaving Маски unset.
            Маски = Data.Comments.First(x => x.Type == DecreeCodeCommentType.Custom && x.CustomType == MasksCustomType).Codes;

            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var validationResult = new ValidationResult();

            // Only 44-FZ purchases for which ДатаПубликацииПослеПервогоЯнваря2025Года is false are
            // checked.
            if (проверяемая.СпособЗакупки.Закон != Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
                return validationResult;

            var спецификации = проверяемая.GetСпецификации();
            // All returns true for an empty sequence, so a purchase with no specifications also
            // exits here with an empty result.
            if (спецификации.All(x => string.IsNullOrEmpty(x.GetОкпд2OrКтру())))
                return validationResult;

            // Check purchase for 616-prom decree

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // Codes are neither deduplicated nor filtered for null, so a repeated code is listed
            // once per specification in the messages.
            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();
            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).ToList();

            var запретнпа = ЗапретПо14СтНпаAnalysis.УстановленЗапрет616(проверяемая.КодыНПА);
            // A lifted comparison with a null date yields false, so both dates must be missing or
            // dated 2022 or later to clear the date test. For example, a publication in 2021 with
            // a matched code exactly equal to a mask code gives true.
            var масковаяЗакупка = (проверяемая.ДатаЗаключенияКонтракта?.Year < 2022 || проверяемая.ДатаПубликации?.Year < 2022) && matched.Any(x => Маски.Any(y => x == y.Code));

            // The early return means that when codes are mixed, neither the ban checks nor the
            // unmatched-code check below run.
            if (matched.Any() && notMatched.Any())
            {
                if (масковаяЗакупка)
                {
                    validationResult.AddWarning("Не могут быть предметом одного контракта товары из Перечня ПП №616 (" + string.Join(", ", matched) + ") и товары, отсутствующие в нем. Необходимо разделить закупку. Исключение: закупки по гособоронзаказу. При закупке медицинских масок (32.50.50.190, 32.99.11.160), маски не могут быть предметом одного контракта с другими товарами (п.12 ПП №616)");
                }
                else
                {
                    validationResult.AddWarning("Не могут быть предметом одного контракта товары из Перечня ПП №616 (" + string.Join(", ", matched) + ") и товары, отсутствующие в нем. Необходимо разделить закупку. Исключение: закупки по гособоронзаказу");
                }
                return validationResult;
            }

            if (matched.Any())
            {
                if (масковаяЗакупка)
                {
                    // When every matched code is a mask code, the user is warned only if the ban
                    // is not set. Otherwise, the mask codes are listed because masks may not be
                    // bought together with other goods, and this warning does not depend on the
                    // ban.
                    if (matched.All(x => Маски.Any(y => y.Code == x)))
                    {
                        if (!запретнпа)
                        {
                            validationResult.AddWarning("Под ПП №616 попадают коды (" + string.Join(", ", matched) + ") только в отношении медицинских масок. Установите запрет допуска по ст. 14 Закона 44-ФЗ для ПП №616");
                        }
                    }
                    else
                    {
                        var maskCodes = matched.Where(x => Маски.Any(y => y.Code == x));
                        validationResult.AddWarning("В вашей закупке есть коды (" + string.Join(", ", maskCodes) + "). При закупке медицинских масок, маски не могут быть предметом одного контракта с другими товарами. (п.12 ПП 616)");
                    }
                } else if (!запретнпа)
                {
                    validationResult.AddWarning("Под ПП №616 попадают коды (" + string.Join(", ", matched) + "). Установите запрет допуска по ст. 14 Закона 44-ФЗ для ПП №616");
                }
            }
            // This check is reached only when nothing matched, because mixed codes returned
            // earlier. In that case, any code listed with a set ban produces a warning.
            if (notMatched.Any() && запретнпа)
            {
                validationResult.AddWarning("Под ПП №616 не попадают коды (" + string.Join(", ", notMatched) + "). Не устанавливайте запрет допуска по ст. 14 Закона 44-ФЗ для ПП №616");
            }

            return validationResult;
        }
    }
}
