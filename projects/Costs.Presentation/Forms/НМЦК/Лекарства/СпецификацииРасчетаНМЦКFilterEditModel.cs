namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    using Costs.Domain;

    /// <summary>
    /// Представляет модель данных фильтра спецификаций расчета НМЦК.
    /// </summary>
    public class СпецификацииРасчетаНМЦКFilterEditModel
    {
        /// <summary>
        /// Null leaves the customer unset on the filter.
        /// </summary>
        public Заказчик Заказчик { get; set; }
        public string Name { get; set; }
        public string Okei { get; set; }
        public string Okpd2 { get; set; }
    }
}
