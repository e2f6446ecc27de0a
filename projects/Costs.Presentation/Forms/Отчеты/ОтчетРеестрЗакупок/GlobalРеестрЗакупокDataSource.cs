/*
 * Plain data holder with one settable string property, Период, and no behavior.
 */
using Costs.Domain;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class GlobalРеестрЗакупокDataSource
    {
        public string Период { get; set; }
    }
}
