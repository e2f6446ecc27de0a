namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    /// <summary>
    /// Market offer placed in a numbered, named column of the calculation.
    /// </summary>
    public class NMCKDrugsPropositionDto
    {
        /// <summary>
        /// Id предолжения должен быть None, если предложение создается через калькулятор, 
        /// при работе с калькулятором он игнорируется.
        /// Сохранять предложение вообще-то могут разные сервисы, и через них уже нужно требовать соответствия формату.
        /// </summary>
        public string Id { get; set; }

        public int Order { get; set; }

        public string ColumnName { get; set; }

        public NMCKDrugsSupplyDto DrugsSupply { get; set; }
    }
}
