/*
 * Holds the values of the penalty calculation view. Every property except ЗаконType is nullable,
 * so a field left unset reads as null rather than as zero or a default date.
 */
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using DevExpress.XtraEditors;
using System;

namespace Costs.Presentation.Forms.РасчетПеней
{
    public class РасчетПениViewParameters
    {
        public decimal? ЦенаКонтракта { get; set; }
        public decimal? ФактическиИсполнено { get; set; }
        public DateTime? ДатаНачалаПросрочки { get; set; }
        public DateTime? ДатаКонцаПросрочки { get; set; }
        public ПениCalculationЗаконType ЗаконType { get; set; }
        public decimal? CуммаПеней { get; set; }
    }
}
