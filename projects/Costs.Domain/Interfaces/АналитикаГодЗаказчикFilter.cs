namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Both criteria are nullable; the filter type itself does not define how a null value is
    /// treated.
    /// </summary>
    public class АналитикаГодЗаказчикFilter
    {
        ///<summary>год</summary>
        public int? Year { get; set; }

        ///<summary>Заказчик, для которого отображается аналитика</summary>
        public int? CustomerId { get; set; }
    }
}
