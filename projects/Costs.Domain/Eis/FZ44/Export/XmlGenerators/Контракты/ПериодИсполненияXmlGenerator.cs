/*
 * Writes a contract's executionPeriod element: an optional start date, one stages element per
 * dated stage, then an optional end date. Each stage carries its price, summed from the explicit
 * payment plan entries whose stage key matches that stage's start and end dates, and may carry the
 * contract's advance.
 */
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using System;
using System.Linq;
using Costs.Domain.ПГ;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    public class ПериодИсполненияXmlGenerator : КонтрактXmlGeneratorBase
    {
        public ПериодИсполненияXmlGenerator([NotNull] XmlConstructor outputConstructor)
            : base(outputConstructor)
        {
        }

        /// <summary>
        /// A null contract throws ArgumentNullException before anything is written, so no element
        /// is left open.
        /// </summary>
        public void GenerateNode([NotNull] Контракт контракт)
        {
            if (контракт == null)
                throw new ArgumentNullException(nameof(контракт));
            OpenTag("executionPeriod");
            if (контракт.ПериодИсполненияНачалоДействия.HasValue)
                Date("startDate", контракт.ПериодИсполненияНачалоДействия.Value);
            AppendExecutionPeriodStagesNodes(контракт);
            if (контракт.ПериодИсполненияОкончаниеДействия.HasValue)
                Date("endDate", контракт.ПериодИсполненияОкончаниеДействия.Value);
            CloseTag();
        }

        private void AppendExecutionPeriodStagesNodes(Контракт контракт)
        {
            // Stages missing either date are dropped, and the rest are written in ascending
            // end-date order.
            var stages = контракт.ЭтапыИсполнения
                .Where(x => x.EndDate != null && x.StartDate != null)
                .OrderBy(x => x.EndDate.Value);
            foreach (var этап in stages)
            {
                // A plan entry counts only when both of its key dates match exactly; with no
                // matches the sum is 0, and stagePrice is still written as 0.
                var сумма = контракт.ExplicitSpecifiedПланОплаты
                    .Where(x => x.ЭтапKey.EndDate == этап.EndDate.Value && x.ЭтапKey.StartDate == этап.StartDate.Value)
                    .Sum(x => x.СуммаВРублях);

                // manyStages counts every stage, including undated ones that were dropped. For
                // example, three stages with one undated give two stage nodes but manyStages is
                // true.
                AppendExecutionPeriodStagesNode(контракт, этап.StartDate, этап.EndDate.Value, контракт.ЭтапыИсполнения.Count > 1, этап.SID, этап.ExternalSid, сумма, этап.НаименованиеЭтапа);
            }
        }

        private void AppendExecutionPeriodStagesNode(Контракт контракт, DateTime? startDate, DateTime endDate, bool manyStages, long? sid, string externalSid, decimal сумма, string наименованиеЭтапа)
        {
            OpenTag("stages");
            NotEmpty.NodeValue("sid", sid);
            if (!string.IsNullOrEmpty(externalSid))
                NodeValue("externalSid", externalSid);
            if (startDate.HasValue)
                Date("startDate", startDate.Value);
            Date("endDate", endDate);
            NotEmpty.NodeValue("stageName", наименованиеЭтапа);
            Decimal("stagePrice", сумма);
            // A percentage advance is repeated on every stage, so 30 percent across two stages
            // writes sumInPercents 30 twice; other units write nothing.
            if (контракт.РазмерАванса.HasValue)
            {
                switch (контракт.ЕдиницаИзмеренияРазмераАванса)
                {
                    case ЕдиницаИзмеренияРазмераАванса.Проценты:
                        CreateStageAdvancePaymentInPercentsNode(контракт.РазмерАванса.Value);
                        break;
                    case ЕдиницаИзмеренияРазмераАванса.Рубли:
                        // A ruble advance is written only when the contract has exactly one stage,
                        // so 100000 rubles across two stages produces no advance element.
                        if (!manyStages)
                            CreateStageAdvancePaymentInRubNode(контракт.РазмерАванса.Value);
                        break;
                }
            }
            CloseTag();
        }

        private void CreateStageAdvancePaymentInPercentsNode(decimal размерАванса)
        {
            OpenTag("stageAdvancePaymentSum");
            Decimal("sumInPercents", размерАванса);
            CloseTag();
        }

        private void CreateStageAdvancePaymentInRubNode(decimal размерАванса)
        {
            OpenTag("stageAdvancePaymentSum");
            Decimal("priceValue", размерАванса);
            CloseTag();
        }
    }
}
