namespace Costs.ClientApi.ServerInteraction.Services
{
    using Costs.ClientApi.Interfaces;
    using Costs.Domain.Interfaces;
    using Costs.Domain.ReadonlyСправочники;

    /// <summary>
    ///     Сервис поиска справочников на сервере
    /// </summary>
    public class КтруLookupService : IКтруLookupService
    {
        #region Fields

        /// <summary>
        /// The search service does the actual lookup; this class only fixes its arguments.
        /// </summary>
        private readonly IПоискКТРУService поискКТРУService;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Конструктор класса КтруLookupService
        /// </summary>
        public КтруLookupService(IПоискКТРУService поискКТРУService)
        {
            this.поискКТРУService = поискКТРУService;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Найти КТРУ по коду
        /// </summary>
        /// <param name="code">
        ///     Код
        /// </param>
        /// <returns>
        ///     Объект КТРУ
        /// </returns>
        public КТРУ LookupКтруByCode(string code)
        {
            // The second argument is always false here; this service never exposes the other mode,
            // and the code passes through to the search service unchanged.
            return this.поискКТРУService.FindByCode(code, false);
        }

        #endregion
    }
}
