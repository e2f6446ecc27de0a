namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Определённый тип документа
    /// </summary>
    public enum ТипРаспознанногоДокумента
    {
        /// <summary> Оплата </summary>
        Оплата,
        /// <summary> Поставка </summary>
        Поставка,
    }
}
