/*
 * Plain data holder with a single settable decimal Сумма property.
 */
using System;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class ИтогоПредметДоговораDataSource
    {
        public Decimal Сумма { get; set; }
    }
}
