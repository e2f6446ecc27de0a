namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Тип поставщика
    /// </summary>
    public enum SupplierType
    {
        /// <summary>
        /// Физическое лицо
        /// </summary>
        IndividualPersonRF,
        /// <summary>
        /// Юридическое лицо
        /// </summary>
        LegalEntityRF
    }
}
