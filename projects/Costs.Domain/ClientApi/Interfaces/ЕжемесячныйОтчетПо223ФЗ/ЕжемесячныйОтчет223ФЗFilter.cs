/*
 * Selects one customer, year and month for the monthly 223-ФЗ report.
 */
namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public class ЕжемесячныйОтчет223ФЗFilter
    {
        public int CustomerId { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }
    }
}
