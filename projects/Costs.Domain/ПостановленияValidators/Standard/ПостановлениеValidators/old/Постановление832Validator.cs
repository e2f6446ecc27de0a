/*
 * Checks a purchase against the food-import decree rules held by a
 * ПроверкаСпецификацийНаПостановления built in the constructor, and returns a ValidationResult
 * with at most one warning. Validate first drops purchases by the publication-date check, the
 * mapped law and single-supplier placement, then dispatches on ПроверяемаяСущность. Planning
 * documents go through CheckTenderPlan and contracts through CheckContract. Any other entity gets
 * an empty result. Both paths collect the ОКПД2 or КТРУ codes of the specifications the rule
 * checker matched and put them into one message through CreateWarning.
 */
using Costs.Decree.Models;
using Costs.Decree.Постановления.Постановление832;
using Costs.DecreeValidation;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление832Validator : IПостановлениеValidator
    {
        /// <summary>
        /// Rule checker bound to the decree instance; every specification check in this class goes
        /// through it.
        /// </summary>
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        private readonly IКтруLookupService ктруLookupService;

        /// <summary>
        /// A contract whose planning publication date (or, failing that, conducting date) is
        /// strictly before this value is not checked; a missing date does not skip the check.
        /// </summary>
        private DateTime ДатаВступленияВСилу = new DateTime(2016, 9, 3);

        public Постановление832Validator(IКтруLookupService ктруLookupService)
        {
            // The decree object only feeds the checker; the validator keeps no other reference to
            // it.
            var постановление832 = new Постановление832ЕдаИзИностранныхГосударств();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление832, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var validationResult = new ValidationResult();

            // Each early return below hands back the still-empty result, which means no warnings.
            if (проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
            {
                return validationResult;
            }

            // The purchase method's law is translated to ЗаконEnum before comparing; any other law
            // ends validation with no warnings.
            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_94)
            {
                return validationResult;
            }

            if (проверяемая.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
            {
                return validationResult;
            }

            // Only these two entity kinds are checked; other values fall through to the empty
            // result.
            switch (проверяемая.ПроверяемаяСущность)
            {
                case ПроверяемаяСущность.ПлановыйДокумент:
                    CheckTenderPlan(проверяемая, validationResult);
                    break;

                case ПроверяемаяСущность.Контракт:
                    CheckContract(проверяемая, validationResult);
                    break;
            }

            return validationResult;
        }

        /// <summary>
        /// Adds one warning that lists each distinct matched code once. For example, matched
        /// specifications with codes A, A and B give the text "кодами: A, B".
        /// </summary>
        private void CheckTenderPlan(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var matched = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();

            var notMatched = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Distinct().Where(x => x != null)
                .ToList();

            if (!matched.Any())
            {
                return;
            }

            validationResult.AddWarning(CreateПпгWarning(matched));
        }

        /// <summary>
        /// With a Контракт present, it reports specifications that list at least one producer
        /// country outside the Eurasian Economic Union and that the checker matches. Without one,
        /// it reports the matched planning specifications.
        /// </summary>
        private void CheckContract(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            var проведениеЗакупки = проверяемая.Закупка.ПроведениеЗакупки;
            var планированиеЗакупки = проверяемая.Закупка.ПланированиеЗакупки;
            var извещение = проверяемая.Закупка.Контракт;

            // The planning publication date wins; the conducting date is used when planning is
            // absent or has no date.
            var датаПубликации = планированиеЗакупки?.ДатаПубликации ?? проведениеЗакупки?.ДатаПроведения;
            // A null date makes the comparison false, so the check goes on.
            if (датаПубликации.HasValue && датаПубликации < ДатаВступленияВСилу)
            {
                return;
            }

            if (проверяемая.Закупка.Контракт != null)
            {
                // When the contract has no specification list, the null-conditional chain falls
                // back to an empty sequence. Codes are not de-duplicated here, so a code on two
                // specifications is listed twice.
                var notMatcheds = извещение
                    ?.Спецификации
                    ?.Where(x =>
                    {
                        // Specifications with no country list, or whose countries all belong to
                        // the union, are never reported.
                        if (x.СтраныПроизводителяТовара != null)
                        {
                            if (x.СтраныПроизводителяТовара.Any(y => !y.ВходитВЕвразийскийЭкономическийСоюз()))
                            {
                                // A non-null result from the checker means the specification
                                // matched a decree rule.
                                return проверкаСпецификацийНаПостановления.CheckSpecification(проверяемая, x) != null;
                            }
                        }

                        return false;
                    })
                    .Select(x => x.GetОкпд2OrКтру())
                    .ToArray() ?? Enumerable.Empty<string>();

                if (!notMatcheds.Any())
                {
                    return;
                }

                validationResult.AddWarning(CreateКонтрактWarning(notMatcheds));
            }
            else
            {
                // Without a contract, only planning specifications are read. When only
                // проведениеЗакупки exists, the chain yields an empty sequence and nothing is
                // added.
                if (планированиеЗакупки != null || проведениеЗакупки != null)
                {
                    {
                        // This query is lazy. Any() and then string.Join in CreateWarning each
                        // enumerate it, so the checker runs again for the specifications while the
                        // message is built.
                        var notMatcheds = планированиеЗакупки
                                ?.Спецификации
                                ?.Where(x => x != null)
                                .Where(x => проверкаСпецификацийНаПостановления.CheckSpecification(проверяемая, x) != null)
                                .Select(x => x.GetОкпд2OrКтру()) ?? Enumerable.Empty<string>();

                        if (!notMatcheds.Any())
                        {
                            return;
                        }

                        validationResult.AddWarning(CreateИзвещениеWarning(notMatcheds));
                    }
                }
            }
        }

        /// <summary>
        /// Each format has a single {0} slot, which CreateWarning fills with the joined codes.
        /// </summary>
        private static string ИзвещениеWarningFormat =
            @"Согласно постановлению Правительства №832 от 22.08.2016 " +
            @"при осуществлении закупки необходимо отклонить заявки, содержащие предложения о поставке " +
            @"пищевых продуктов с кодами: {0}, происходящих из иностранных государств, " +
            @"если на участие подано не менее двух заявок " +
            @"с предложениями поставки пищевых продуктов, происходящих из стран Евразийского экономического союза";

        private static string КонтрактWarningFormat =
            @"Согласно постановлению Правительства №832 от 22.08.2016 " +
            @"при исполнении контракта не допускается замена продуктов пищевых с кодами: {0} на пищевой продукт, страной происхождения которого не является государство-член Евразийского экономического союза";

        private static string ПпгWarningFormat =
            @"Согласно постановлению Правительства №832 от 22.08.2016 " +
            @"при закупке продуктов пищевых с кодами: {0} необходимо указать ограничения по статье 14 Федерального закона 44-ФЗ";

        private static string CreateИзвещениеWarning(IEnumerable<string> codes)
        {
            return CreateWarning(ИзвещениеWarningFormat, codes);
        }

        private static string CreateКонтрактWarning(IEnumerable<string> codes)
        {
            return CreateWarning(КонтрактWarningFormat, codes);
        }

        private static string CreateПпгWarning(IEnumerable<string> codes)
        {
            return CreateWarning(ПпгWarningFormat, codes);
        }

        /// <summary>
        /// Joins the codes with ", " into the one slot; codes A and B give "кодами: A, B".
        /// </summary>
        private static string CreateWarning(string format, IEnumerable<string> codes)
        {
            return string.Format(format, string.Join(", ", codes));
        }
    }
}
