/*
 * Holds decimal amounts split into the financial year, the next two years, later years and a
 * total.
 */
namespace Costs.Domain.ПГ20
{
    public class Агрегат
    {
        public decimal ФинГод { get; set; }
        public decimal ПервыйГод { get; set; }
        public decimal ВторойГод { get; set; }
        public decimal ПоследующиеГода { get; set; }
        public decimal Всего { get; set; }
    }
}
