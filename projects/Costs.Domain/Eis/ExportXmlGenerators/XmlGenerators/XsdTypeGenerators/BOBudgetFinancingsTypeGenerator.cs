using System.Linq;
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// BOBudgetFinancingsType (ЭИС "Тип: «Финансирование за счет бюджетных средств по КБК»")
    /// </summary>
    internal static class BOBudgetFinancingsTypeGenerator
    {
        /// <summary>
        /// One budgetFinancing per budget classification code of the budget payment plans, each
        /// with the code and its sums by year counted from currentYear. Without budget plans
        /// nothing is written.
        /// </summary>
        public static void BOBudgetFinancings(this XmlConstructor constructor, string elementName, int currentYear, ПланированиеЗакупки планированиеЗакупки)
        {
            var группыПоКбк = планированиеЗакупки?.GetБюджетныеПланыОплатыГруппыПоКбк();
            if (группыПоКбк == null || !группыПоКбк.Any())
            {
                return;
            }

            using (constructor.AutoTag(elementName))
            {
                foreach (var группа in группыПоКбк)
                {
                    using (constructor.AutoTag("budgetFinancing"))
                    {
                        constructor.NodeValue("KBKCode", группа.Key.Код);
                        constructor.EpFinanceResources("KBKYearsInfo", currentYear, группа);
                    }
                }
            }
        }
    }
}
