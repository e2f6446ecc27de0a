/*
 * One year and the sum attributed to that year.
 */
namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract
{
    public class FZ223YearSumm
    {
        public int Year { get; set; }
        public decimal Summ { get; set; }
    }
}
