/*
 * Output of a penalty calculation: unfulfilled amount, overdue day count, total penalty, echoed
 * inputs, and the dated pieces with their rates and charges; the pieces list defaults to empty,
 * not null.
 */
using System;
using System.Collections.Generic;
using NLog;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class ПениCalculationResult
    {
        public decimal НеисполненныеОбязательства { get; set; }
        public int КоличествоДнейПросрочки { get; set; }
        public decimal СуммаПеней { get; set; }

        public decimal ЦенаКонтракта { get; set; }
        public decimal ФактическиИсполнено { get; set; }
        public ПениCalculationЗаконType ЗаконType { get; set; }
        public IReadOnlyList<ПениCalculationDateRange> КлючевыеСтавки { get; set; } = Array.Empty<ПениCalculationDateRange>();
    }
}
