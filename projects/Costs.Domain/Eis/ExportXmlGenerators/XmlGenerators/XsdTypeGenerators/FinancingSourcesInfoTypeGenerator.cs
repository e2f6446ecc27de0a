/*
 * Builds the financing-source element of a procurement notification. When the customer is flagged
 * as a budgetary, autonomous or unitary institution, a non-budget block stating own funds is
 * written. Otherwise, if a customer budget exists, a budget block is written with the budget code
 * and name, an optional budget level and the customer's OKTMO code; with no budget, no financing
 * block appears. The current year and the finance details from the purchase's payment plans follow
 * in every case.
 */
using System;
using Costs.Domain;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// «FinancingSourcesInfoType» (ЭИС "Тип: «Информация об источнике(-ах) финансирования закупки»")
    /// </summary>
    static class FinancingSourcesInfoTypeGenerator
    {
        public static void FinancingSourcesInfoType(this XmlConstructor constructor, string element, Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупкиInfo)
        {
            using (constructor.AutoTag(element))
            {
                // Compared with true so that a null flag goes to the budget branch.
                if (отправкаЗакупкиInfo.БюджетноеАвтономноеУнитарноеУчреждение == true)
                {
                    using (constructor.AutoTag("nonbudgetFinancingsInfo"))
                    {
                        constructor.Bool("selfFunds", true);
                    }
                }
                else
                {
                    var бюджетЗаказчика = отправкаЗакупкиInfo.ЛюбойБюджетЗаказчика;
                    // With no budget and no institution flag, neither financing block is written,
                    // but currentYear and financeInfo still are.
                    if (бюджетЗаказчика != null)
                    {
                        using (constructor.AutoTag("budgetFinancingsInfo"))
                        {
                            using (constructor.AutoTag("budgetInfo", ns: "http://zakupki.gov.ru/oos/base/1"))
                            {
                                constructor.NodeValue("code", бюджетЗаказчика.Код);
                                constructor.NodeValue("name", бюджетЗаказчика.Название);
                            }
                            // budgetLevel is emitted only when the budget kind is set and
                            // ВидБюджетаКодMapper contains it; an unmapped kind is left out.
                            if (отправкаЗакупкиInfo.ВидБюджетаВПланеОплатыИзвещения.HasValue)
                            {
                                if (ВидБюджетаКодMapper.Contains(отправкаЗакупкиInfo.ВидБюджетаВПланеОплатыИзвещения.Value))
                                {
                                    constructor.NodeValue("budgetLevel", ВидБюджетаКодMapper.Get(отправкаЗакупкиInfo.ВидБюджетаВПланеОплатыИзвещения.Value));
                                }
                            }
                            // A local function can be called before its declaration in the
                            // enclosing block. OKTMOInfo ends up inside budgetFinancingsInfo,
                            // after budgetLevel.
                            CreateOKTMONode(отправкаЗакупкиInfo.Закупка.Заказчик);

                            void CreateOKTMONode(Domain.Заказчик заказчик)
                            {
                                using (constructor.AutoTag("OKTMOInfo", "http://zakupki.gov.ru/oos/EPtypes/1"))
                                {
                                    constructor.NodeValue("code", заказчик.ОКТМО, "http://zakupki.gov.ru/oos/base/1");
                                }
                            }
                        }
                    }
                }

                // Placed after the branch so that currentYear follows whichever financing block
                // was produced.
                constructor.NodeValue("currentYear", отправкаЗакупкиInfo.CurrentYear);

                // The payment plans come from the purchase's explicitly specified planning, and
                // financeInfo is the last child of the element.
                NotificationXmlGeneratorHelper.EpFinanceResources(constructor, "financeInfo", отправкаЗакупкиInfo.CurrentYear, отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты);
            }
        }
    }
}
