/*
 * Inputs for one penalty calculation: contract price, amount fulfilled, inclusive overdue start
 * and end, law type, and the rate date that Fz44 requires.
 */
using System;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class ПениCalculationParameters
    {
        public decimal ЦенаКонтракта { get; set; }
        public decimal ФактическиИсполнено { get; set; }
        public DateTime ДатаНачалаПросрочки { get; set; }
        public DateTime ДатаКонцаПросрочки { get; set; }
        public ПениCalculationЗаконType ЗаконType { get; set; }
        public DateTime ДатаСтавкиЦбДля44Фз { get; set; }
    }
}
