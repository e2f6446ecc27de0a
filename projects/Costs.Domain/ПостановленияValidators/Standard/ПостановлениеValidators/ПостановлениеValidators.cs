/*
 * Five validators each check a purchase against the code list of one decree and return a
 * ValidationResult of warnings or numbered items. Every constructor creates its decree checker
 * once and wraps it in ПроверкаСпецификацийНаПостановления. Validate then calls CheckPurchase,
 * which splits the purchase's specifications into matched and not-matched sets. It compares those
 * sets with the purchase's preference flags, law, НПА codes or price to choose which messages to
 * add. Early returns give an empty result whenever a validator does not apply.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.DecreeValidation;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Clr.Standard;
using System;

using System.Collections.Generic;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators
{
    /// <summary>
    /// Checks that the ПреференцииТРУизТС flag agrees with how the purchase's codes fall under
    /// Приказ126н: it asks for the preference when all coded items match, and asks for a split when
    /// matched and unmatched items are mixed.
    /// </summary>
    public class Постановление126нValidator : IПостановлениеValidator
    {
        private Decree.Постановления.IПостановлениеChecker постановление;
        /// <summary>
        /// Built once in the constructor around the Приказ126н checker; each Validate call reuses
        /// it through CheckPurchase.
        /// </summary>
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        private readonly IКтруLookupService ктруLookupService;

        public Постановление126нValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Decree.Постановления.Приказ126н.Приказ126н();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public Mirivex.Clr.Standard.ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            // Either condition skips all specification checks and yields an empty result with no
            // warnings.
            if (проверяемая.Нацпроект || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
            {
                return result;
            }

            var спецификации = проверяемая.GetСпецификации().ToList();
            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);
            var попадающиеКоды = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();
            // Null codes are dropped only from the unmatched list, so an uncoded specification
            // never counts as unmatched. Example: one matched item plus one uncoded item leaves
            // this list empty, and the first warning below can fire.
            var неПопадающиеКоды = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Where(x => x != null).ToList();

            // Without the preference, the "set the preference" warning needs every coded item to
            // match and a method other than sole supplier without notice. Mixed matched and
            // unmatched codes give the split warning whatever the method, because the else-if is
            // tried whenever the first test fails.
            if (!проверяемая.ПреференцииИТребования.ПреференцииТРУизТС)
            {
                if (!проверяемая.СпособЗакупки.ЕдинственныйПоставщикБезИзвещения() && попадающиеКоды.Any() && !неПопадающиеКоды.Any())
                {
                    result.AddWarning("Под Приказ 126н (приложение 1) попадают коды (" + String.Join(", ", попадающиеКоды) + "). Установите преференции в размере 15% по ст. 14 Закона 44-ФЗ для Приказа №126н.");
                }
                else if (попадающиеКоды.Any() && неПопадающиеКоды.Any())
                {
                    result.AddWarning("Не могут быть предметом одного контракта товары из Приложения 1 Приказа № 126н (" + String.Join(", ", попадающиеКоды) + ") и товары, отсутствующие в нем. Необходимо разделить закупку.");
                }
            }
            else
            {
                // The count includes uncoded specifications. Example: 3 specifications, 2 matched
                // and 1 uncoded gives 2 ≠ 3, but the unmatched list is empty after null filtering,
                // so neither branch below warns. With zero specifications, 0 == 0 returns at once.
                if (попадающиеКоды.Count == спецификации.Count)
                {
                    return result;
                }
                else if (попадающиеКоды.Any() && неПопадающиеКоды.Any())
                {
                    result.AddWarning("Не могут быть предметом одного контракта товары из Приложения 1 Приказа № 126н (" + String.Join(", ", попадающиеКоды) + ") и товары, отсутствующие в нем. Необходимо разделить закупку.");
                }
                else if (неПопадающиеКоды.Any() && !попадающиеКоды.Any())
                {
                    result.AddWarning("Под Приказ 126н (приложение 1) не попадают коды (" + String.Join(", ", неПопадающиеКоды) + "). Не устанавливайте ограничение допуска по ст. 14 Закона 44-ФЗ для Приказа №126н.");
                }
            }



            return result;
        }
    }

    /// <summary>
    /// Same Приказ126н matching, but the warning depends on whether the НПА codes of the purchase
    /// declare the ban, not on the preference flags.
    /// </summary>
    public class Постановление126нНпаValidator : IПостановлениеValidator
    {
        private Decree.Постановления.IПостановлениеChecker постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;


        private readonly IКтруLookupService ктруLookupService;

        public Постановление126нНпаValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Decree.Постановления.Приказ126н.Приказ126н();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public Mirivex.Clr.Standard.ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            // Unlike the validator above, only Нацпроект skips the check; there is no
            // publication-date condition here.
            if (проверяемая.Нацпроект)
            {
                return result;
            }

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);
            var спецификации = проверяемая.GetСпецификации().ToList();
            var попадающиеКоды = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();
            // No null filtering here, so an uncoded unmatched specification adds a null entry,
            // which String.Join writes as an empty string between separators.
            var неПопадающиеКоды = checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).ToList();

            // Warnings are produced only when УстановленЗапрет126 reports the ban among КодыНПА;
            // without it the result is always empty.
            if (ЗапретПо14СтНпаAnalysis.УстановленЗапрет126(проверяемая.КодыНПА))
            {
                if (спецификации.Count == 0)
                {
                    return result;
                }
                // Any single unmatched specification is enough to warn, and the message lists
                // every unmatched code.
                if (неПопадающиеКоды.Any())
                {
                    result.AddWarning("При осуществлении данной закупки запрет на иностранные товары в соответствии с приказом Минфина России N 126н от 04.06.2018г. не устанавливается, так как следующие коды не попадают под приказ: " + String.Join(", ", неПопадающиеКоды));
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Warns for 223-FZ goods purchases whose matched codes carry an included-type decree comment
    /// with a price threshold below the purchase's НМЦК.
    /// </summary>
    class Постановление2571ДопТребованияValidator : IПостановлениеValidator
    {
        private Decree.Постановления.IПостановлениеChecker постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;
        /// <summary>
        /// Only comments of type Included from the latest edition are kept; they are filtered once
        /// in the constructor and searched on every Validate call.
        /// </summary>
        private IReadOnlyList<IDecreeCommentData> _комментарииПоследнейРедакцииПостановления;
        /// <summary>
        /// Reads numbers out of comment text using the markers "более" and "руб."; the multipliers
        /// registered in the constructor are added on top of this setup.
        /// </summary>
        private Mirivex.Helpers.NumberFromTextExtractor _numberFromTextExtractor = new Mirivex.Helpers.NumberFromTextExtractor("более", "руб.", false);


        public Постановление2571ДопТребованияValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Costs.Decree.Постановления.Постановление2571ДопТребования();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);
            _комментарииПоследнейРедакцииПостановления = постановление.GetDecreeInfo().КомментарииПоследнейРедакцииПостановления.Where(c => c.Type == Costs.Decree.Models.DecreeCodeCommentType.Included).ToList();
            // Registers the factors 1000 for "тыс" and 1000000 for "млн" so that thresholds
            // written with these words can be scaled.
            _numberFromTextExtractor.AddMultiplier("тыс", 1000);
            _numberFromTextExtractor.AddMultiplier("млн", 1000000);
        }

        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            // Service purchases, and any purchase whose mapped law is not ФЗ_223, return an empty
            // result. The law is read from СпособЗакупки.
            if (проверяемая.СпособЗакупки.ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.НаОказаниеУслуг || ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != Decree.Models.ЗаконEnum.ФЗ_223)
            {
                return result;
            }

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            var попадающиеКоды = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).ToList();

            foreach (var кодПопадающийПоставноление in попадающиеКоды)
            {
                // Takes the first comment in which any listed code is a prefix of the matched
                // code. Example: a comment code "10.1" covers the matched code "10.11.1". Later
                // comments are not consulted.
                var комментарийНельзяПрименять = _комментарииПоследнейРедакцииПостановления.FirstOrDefault(c => c.Codes.Any(r => кодПопадающийПоставноление.StartsWith(r.Code)));
                if (комментарийНельзяПрименять != null)
                {
                    var ограниченияИзКомментария = _numberFromTextExtractor.ExtractNumber(комментарийНельзяПрименять.Text);
                    // A null means no number was found in the comment text, so that code produces
                    // no warning.
                    if (ограниченияИзКомментария != null)
                    {
                        // The comparison is strict. Example: with a threshold of 500000, an НМЦК
                        // of 500000 gives no warning and 500001 gives one.
                        if (проверяемая.НМЦК > ограниченияИзКомментария)
                        {
                            // The first character is lower-cased so the comment text reads as the
                            // continuation of the sentence "Код … может попадать под …".
                            var фразаИзКомментария = Char.ToLower(комментарийНельзяПрименять.Text[0]) + комментарийНельзяПрименять.Text.Substring(1);
                            var comment = $"Код {кодПопадающийПоставноление} может попадать под " + фразаИзКомментария;
                            result.AddWarning(comment);
                        }
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// For 223-FZ purchases, checks the ПриоритетОрганизациямИнвалидов flag against the matching of
    /// codes under Постановление3500ОрганизацииИнвалидов and adds numbered items.
    /// </summary>
    public class Постановление3500ОрганизацииИнвалидовValidator : IПостановлениеValidator
    {

        private Decree.Постановления.IПостановлениеChecker постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        private readonly IКтруLookupService ктруLookupService;

        public Постановление3500ОрганизацииИнвалидовValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Costs.Decree.Постановления.Постановления3500.Постановление3500ОрганизацииИнвалидов();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public Mirivex.Clr.Standard.ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != Decree.Models.ЗаконEnum.ФЗ_223)
            {
                return result;
            }

            // All is true on an empty sequence, so a purchase with no specifications returns
            // early, just like one whose codes are all empty.
            if(проверяемая.GetСпецификации().All(x => string.IsNullOrEmpty(x.GetОкпд2OrКтру())))
            {
                return result;
            }

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);
            // Each code is wrapped in single quotes. The Select is lazy and is evaluated only when
            // a message uses it.
            var попадающиеСпецификации = checkResult.MatchedSpecifications.Select(x => string.Format("'{0}'", x.Specification.GetОкпд2OrКтру()));
            var неПопадающиеСпецификации = checkResult.NotMatchedSpecifications.Select(x => string.Format("'{0}'", x.GetОкпд2OrКтру()));

            var присутствуютВсеЭлементыИзМассива = проверяемая.ПреференцииИТребования.ПриоритетОрганизациямИнвалидов;
            var спецификации = проверяемая.GetСпецификации().ToList();

            // The count includes uncoded specifications, so a single uncoded item prevents the
            // purchase from counting as fully matched.
            var попадаютВсеЭлементыИзМассива = спецификации.Count() == checkResult.MatchedSpecifications.Count();
            var неПопадаетНикакихЭлементов = checkResult.MatchedSpecifications.Count == 0;
            var вМассивеПопадающиеИНеПопадающиеЭлементы = checkResult.MatchedSpecifications.Count > 0 && checkResult.NotMatchedSpecifications.Count > 0;
            // Built from all specifications, not only matched ones: distinct, non-empty and
            // quoted. Only items 1341 and 2341 use it.
            var кодыОКПД = проверяемая.GetСпецификации()?.Select(x => x.GetОкпд2OrКтру()).Distinct().Where(x=>!string.IsNullOrEmpty(x)).Select(x => string.Format("'{0}'", x));

            // The four checks are independent ifs, not else-ifs. The two mixed-case items differ
            // in their lists: with the flag set the message lists unmatched codes, and without it
            // the message lists matched codes.
            if (!присутствуютВсеЭлементыИзМассива && попадаютВсеЭлементыИзМассива)
            {
                result.AddItem(1341, $"Согласно распоряжению Правительства РФ от 08.12.2021 3500-р при закупке выбранных товаров, работ или услуг необходимо предоставлять преимущества организаций инвалидов для кодов: {string.Join(", ", кодыОКПД)}.");
            }

            // With the flag set and nothing matched, the item lists every code of the purchase as
            // a code that must not receive the advantage.
            if (присутствуютВсеЭлементыИзМассива && неПопадаетНикакихЭлементов)
            {
                result.AddItem(2341, $"Согласно распоряжению Правительства РФ от 08.12.2021 3500-р при закупке выбранных товаров, работ или услуг нельзя предоставлять преимущества организаций инвалидов для кодов: {string.Join(", ", кодыОКПД)}.");
            }

            if (присутствуютВсеЭлементыИзМассива && вМассивеПопадающиеИНеПопадающиеЭлементы)
            {
                result.AddItem(3341, $"В письме Минэкономразвития России от 19.08.2014 № Д28и-1616 отмечается, что действия заказчика по объединению в объекте закупки товаров, включенных в перечень, утвержденный распоряжением Правительства РФ от 08.12.2021 3500-р, и не включенных в него, могут быть квалифицированы как нарушающие права организаций инвалидов и приводящие к необоснованному ограничению числа участников закупки. Поэтому необходимо разделять объект закупки на два: когда ОКПД попадают в перечень 3500-р, и когда не попадают в него. Следующих кодов ОКПД нет в Перечне 3500-р: {string.Join(", ", неПопадающиеСпецификации)}.");
            }

            if (!присутствуютВсеЭлементыИзМассива && вМассивеПопадающиеИНеПопадающиеЭлементы)
            {
                result.AddItem(4341, $"В письме Минэкономразвития России от 19.08.2014 № Д28и-1616 отмечается, что действия заказчика по объединению в объекте закупки товаров, включенных в перечень, утвержденный распоряжением Правительства РФ от от 08.12.2021 3500-р, и не включенных в него, могут быть квалифицированы как нарушающие права организаций инвалидов и приводящие к необоснованному ограничению числа участников закупки. Поэтому необходимо разделять объект закупки на два: когда ОКПД попадают в перечень 3500-р, и когда не попадают в него. Следующие коды ОКПД есть в Перечне 3500-р: {string.Join(", ", попадающиеСпецификации)}.");
            }

            return result;
        }
    }

    /// <summary>
    /// For 223-FZ purchases, checks the ПриоритетУчреждениямУголовнойСистемы and СМПиСОНО flags
    /// against the matching of codes under Постановление3500УИС.
    /// </summary>
    public class Постановление3500УИСValidator : IПостановлениеValidator
    {

        private Decree.Постановления.IПостановлениеChecker постановление;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        private readonly IКтруLookupService ктруLookupService;

        public Постановление3500УИСValidator(IКтруLookupService ктруLookupService)
        {
            постановление = new Costs.Decree.Постановления.Постановления3500.Постановление3500УИС();
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление, ктруLookupService);

            this.ктруLookupService = ктруLookupService;
        }

        public Mirivex.Clr.Standard.ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();

            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != Decree.Models.ЗаконEnum.ФЗ_223)
            {
                return result;
            }

            var приоритет_учреждению_УИС = проверяемая.ПреференцииИТребования.ПриоритетУчреждениямУголовнойСистемы;
            var СМПиСОНО = проверяемая.ПреференцииИТребования.СМПиСОНО;

            var checkResult = проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая);

            // These two flags drive most of the checks below; matched and unmatched specifications
            // are each tested only for presence.
            var хотяБодинЭлементПопадает = checkResult.MatchedSpecifications.Any();
            var хотяБодинЭлементНеПопадает = checkResult.NotMatchedSpecifications.Any();
            var кодыПопадающихСпецификаций = checkResult.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру());
            // Builds the display string once; matched items may show a decree code name instead of
            // a code.
            var кодИНаименованияСписок = GetКодыИИменаСтрокой(checkResult);
            // Joined eagerly into one string; uncoded unmatched items appear as empty entries.
            var неПопадающиеКоды = string.Join(", ", checkResult.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()));

            // The warning needs both flags set and at least one match, because the СМПиСОНО
            // requirement conflicts with granting the advantage to the institutions.
            if (СМПиСОНО && приоритет_учреждению_УИС && кодыПопадающихСпецификаций.Any())
            {
                result.AddWarning($"Код {кодИНаименованияСписок} попадает распоряжение Правительства РФ от 08.12.2021 3500-р Необходимо снять требование для СМП и СОНО, иначе учреждения УИС не будут допущены к участию в закупке, и обязанность предоставить им преимущества не будет исполнена");
            }

            if (!приоритет_учреждению_УИС && хотяБодинЭлементПопадает)
            {
                result.AddItem(1649, $"Согласно распоряжению Правительства РФ от 08.12.2021 3500-р при закупке выбранных товаров, работ или услуг необходимо предоставлять преимущества для учреждений уголовно-исполнительной системы в отношении предполагаемой ими цены контракта: {кодИНаименованияСписок}");
            }

            // With the flag set and no match, the item lists the unmatched codes as ones that must
            // not receive the advantage.
            if (приоритет_учреждению_УИС && !хотяБодинЭлементПопадает)
            {
                result.AddItem(2649, $"Согласно распоряжению Правительства РФ от 08.12.2021 3500-р при закупке выбранных товаров, работ или услуг нельзя предоставлять преимущества для учреждений уголовно-исполнительной системы в отношении предполагаемой ими цены контракта: {неПопадающиеКоды}");
            }

            // This check does not depend on either flag, so it can be added together with item
            // 1649 or with the warning above.
            if (хотяБодинЭлементНеПопадает && хотяБодинЭлементПопадает)
            {
                result.AddItem(3649, $"В закупке одновременно присутствуют товары, которые попадают и не попадают под распоряжение Правительства РФ от 08.12.2021 3500-р (о необходимости предоставлять преимущества для учреждений уголовно-исполнительной системы в отношении предполагаемой ими цены контракта). Попадают : {кодИНаименованияСписок}. Не попадают: {неПопадающиеКоды}");
            }

            return result;
        }

        /// <summary>
        /// For each matched specification, uses the decree code's Name when MatchedBy is
        /// MatchedByName and the specification's own code otherwise. Example: one match by name "X"
        /// and one by code "10.1" give "X, 10.1".
        /// </summary>
        string GetКодыИИменаСтрокой(PurchaseCheckResult checkResult)
        {
            var кодыИНаименования = checkResult.MatchedSpecifications.Select(x=>x.MatchedCode.Code.MatchedBy == DecreeCodeAdditionalType.MatchedByName ? x.MatchedCode.Code.Name : x.Specification.GetОкпд2OrКтру());
            var кодИНаименованияСписок = String.Join(", ", кодыИНаименования);
            return кодИНаименованияСписок;
        }
    }
}
