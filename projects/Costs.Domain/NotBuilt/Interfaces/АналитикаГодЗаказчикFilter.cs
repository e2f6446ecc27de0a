/*
 * Filter holding an optional year and an optional customer id.
 */
namespace Costs.Domain.Interfaces
{
    public class АналитикаГодЗаказчикFilter
    {
        public int? Year { get; set; }
        public int? CustomerId { get; set; }
    }
}
