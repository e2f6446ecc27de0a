/*
 * Writes the stages block of a purchase notice, with one stageInfo for each stage in
 * ЭтапыИсполненияВИзвещении that passes IsValid. Each stage gets termsInfo, either absolute dates
 * or relative day offsets. Financing follows: the nonbudget branch when
 * бюджетноеАвтономноеУнитарное is set, otherwise KBK-grouped budget financing. Payment plans are
 * tied to a stage by comparing their ЭтапCode with the stage's ToCode(). The three выгружать flags
 * switch optional parts of the nonbudget branch on or off.
 */
using System;
using System.Linq;
using Costs.Domain.EisMappings;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using MoreLinq;
using Mirivex.Clr.Standard;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    static class StagesInfoTypeGenerator
    {
        public static void StagesInfoType(this XmlConstructor constructor,
            string elementName,
            ПланированиеЗакупки планированиеЗакупки,
            int currentYear,
            bool бюджетноеАвтономноеУнитарное,
            bool выгружатьЦелевуюСтатью,
            bool выгружатьКодПоступления,
            bool выгружатьКодОксОни)
        {
            // Calendar and working days map to their export words. Null and any other value return
            // an empty string, which is still passed to NodeValue as startDayType or termDayType.
            string OffsetDayTypeToString(ТипДней? типДней)
            {
                switch (типДней)
                {
                    case ТипДней.Календарные: return "calendar";
                    case ТипДней.Рабочие: return "working";
                    case null: return string.Empty;
                }
                return string.Empty;
            }
        
            using (constructor.AutoTag(elementName))
            {
                // Stages failing IsValid produce no stageInfo at all. The remaining stages keep
                // their original order.
                var этапыСДаннымиВИзвещении = планированиеЗакупки.ЭтапыИсполненияВИзвещении.Where(x => x.IsValid());
                foreach (var этапИсполненияВИзвещении in этапыСДаннымиВИзвещении)
                {
                    // The income code is read from the EisCodeAttribute on the enum value. It
                    // stays null when the flag is off, when no code is set, or when the value has
                    // no attribute. It is used only by KVRFinancings in the nonbudget branch.
                    var кодПоступления = выгружатьКодПоступления && этапИсполненияВИзвещении.КодПоступления.HasValue
                        ? ((object)этапИсполненияВИзвещении.КодПоступления.Value).GetAttribute<EisCodeAttribute>()?.Code
                        : null;

                    using (constructor.AutoTag("stageInfo"))
                    {
                        using (constructor.AutoTag("termsInfo", null, false, "http://zakupki.gov.ru/oos/common/1"))
                        {
                            // A non-null EndDate chooses absolute terms. Relative terms are used
                            // only when EndDate is null and both offsets are set. Otherwise
                            // termsInfo is left empty.
                            if (этапИсполненияВИзвещении.EndDate != null)
                            {
                                using (constructor.AutoTag("notRelativeTermsInfo"))
                                {
                                    // isFromConclusionDate takes the place of startDate and
                                    // isNotEarlierConclusionDate. endDate is written in both
                                    // cases.
                                    if (этапИсполненияВИзвещении.IsFromConclusionDate)
                                    {
                                        constructor.Bool("isFromConclusionDate", true);
                                    }
                                    else
                                    {
                                        constructor.Date("startDate", этапИсполненияВИзвещении.StartDate);
                                        if (этапИсполненияВИзвещении.isNotEarlierConclusionDate)
                                        {
                                            constructor.Bool("isNotEarlierConclusionDate", true);
                                        }
                                    }
                                    constructor.Date("endDate", этапИсполненияВИзвещении.EndDate);
                                }
                            }
                            else if (этапИсполненияВИзвещении.StartDateOffset != null &&
                                     этапИсполненияВИзвещении.EndDateOffset != null)
                            {
                                using (constructor.AutoTag("relativeTermsInfo"))
                                {
                                    constructor.DecimalAsInteger("start", этапИсполненияВИзвещении.StartDateOffset);
                                    constructor.NodeValue("startDayType", OffsetDayTypeToString(этапИсполненияВИзвещении.StartDateOffsetType));
                                    constructor.DecimalAsInteger("term", этапИсполненияВИзвещении.EndDateOffset);
                                    constructor.NodeValue("termDayType", OffsetDayTypeToString(этапИсполненияВИзвещении.EndDateOffsetType));
                                }
                            }
                        }

                        if (бюджетноеАвтономноеУнитарное)
                        {
                            using (constructor.AutoTag("nonbudgetFinancingInfo"))
                            {
                                // The stage code is computed once here and reused by the
                                // paymentYearInfo and KOKS filters below.
                                var этапCode = этапИсполненияВИзвещении.ToCode();

                                constructor.EpFinanceResources("paymentYearInfo", currentYear,
                                    планированиеЗакупки.ExplicitSpecifiedПланыОплаты
                                        .Where(x => x.ЭтапCode == этапCode));

                                var планыОплатыЭтаповГруппыПоКвр = планированиеЗакупки
                                    .GetПланыОплатыЭтапаГруппыПоКвр(этапИсполненияВИзвещении);
                                // KVR groups are taken for this stage only, through
                                // GetПланыОплатыЭтапаГруппыПоКвр.
                                constructor.KVRFinancings(
                                    "KVRsInfo", планыОплатыЭтаповГруппыПоКвр, currentYear, кодПоступления);

                                // Target-article groups come from a call that takes no stage,
                                // unlike the KVR groups above.
                                if (выгружатьЦелевуюСтатью)
                                    constructor.TargetArticleFinancings(
                                        "targetArticlesInfo", планированиеЗакупки.GetПланыОплатыГруппыПоЦелевойСтатье(), currentYear);

                                // KOKS output needs both the flag and a non-blank КодОКСОНИ. Its
                                // plans are limited to this stage and to a positive ОбщаяСумма, so
                                // a plan of this stage with sum 0 is left out.
                                if (выгружатьКодОксОни && !string.IsNullOrWhiteSpace(планированиеЗакупки.КодОКСОНИ))
                                {
                                    var planExpOstProduct = (планированиеЗакупки.ExplicitSpecifiedПланыОплаты ??
                                                             Array.Empty<ПланОплатыЗакупки>())
                                                            .Where(x => x.ЭтапCode == этапCode)
                                                            .Where(x => x.ОбщаяСумма > 0)
                                                            .ToList();
                                    constructor.KOKSFinancings(
                                        "KOKSsInfo", планированиеЗакупки.КодОКСОНИ,
                                        planExpOstProduct, currentYear);
                                }
                            }
                        }
                        else
                        {
                            // The KBK groups are rebuilt for every stage inside the loop.
                            var планыОплатыБюджетныеГруппыПоКбк = планированиеЗакупки.GetБюджетныеПланыОплатыГруппыПоКбк();
                            string кодЭтапаИсполненияВИзвещении = этапИсполненияВИзвещении.ToCode();
                            // This checks whether any plan in any KBK group carries this stage's
                            // code. Without one, budgetFinancingsInfo is not written for the
                            // stage.
                            var наличиеПланаОплатыИбналичиеПланаОплатывСВоГлавной = (планыОплатыБюджетныеГруппыПоКбк
                                                                                          .SelectMany(x => x)
                                                                                          .Where(x => string
                                                                                              .Equals(x.ЭтапCode,
                                                                                                  кодЭтапаИсполненияВИзвещении)))
                                .Any();
                            if (планыОплатыБюджетныеГруппыПоКбк.Any() &&
                                наличиеПланаОплатыИбналичиеПланаОплатывСВоГлавной)
                            {
                                using (constructor.AutoTag("budgetFinancingsInfo"))
                                {
                                    // Only groups holding a plan of this stage get a
                                    // budgetFinancingInfo. Each one holds its KBK key code and
                                    // paymentYearInfo from the matching plans only. Example: with
                                    // groups K1 {stage A, stage B} and K2 {stage B}, stage A
                                    // yields only K1 with its A plan, and stage B yields K1 and K2
                                    // with their B plans.
                                    foreach (var grouping in планыОплатыБюджетныеГруппыПоКбк)
                                    {
                                        //Добавляем на этап только планы оплат с КодЭтапа равным текущему
                                        if ((grouping
                                                 .ToList()
                                                 .Where(x => string.Equals(x.ЭтапCode,
                                                     кодЭтапаИсполненияВИзвещении))).Any())
                                        {
                                            using (constructor.AutoTag("budgetFinancingInfo"))
                                            {
                                                constructor.NodeValue("KBK", grouping.Key.Код);
                                                constructor.EpFinanceResources("paymentYearInfo", currentYear,
                                                    grouping
                                                        .ToList()
                                                        .Where(x => string.Equals(x.ЭтапCode,
                                                            этапИсполненияВИзвещении.ToCode())));
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
