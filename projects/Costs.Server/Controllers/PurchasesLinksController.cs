/*
 * Answers queries about links between notices and plan positions, and sums used financing, by
 * calling the purchase repository. Each action opens a transaction through the base class and
 * passes its unit of work, uow, to one repository call. The result is returned from inside the
 * using block, so the transaction scope is disposed after the value is computed.
 */
namespace Costs.Server.Controllers
{
    using System.Collections.Generic;
    using System.Web.Http;
    using Costs.Domain;
    using Costs.Domain.ПГ20;
    using Costs.Domain.ServerInteraction;
    using Costs.Server.Controllers.Adapters;
    using Mirivex.Clr;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер управления связями.
    /// </summary>
    [RoutePrefix("api/PurchasesLinks")]
    public sealed class PurchasesLinksController : UowControllerBase
    {
        private readonly EntityRepositoryWrapper<Заказчик> _заказчикRepositoryWrapper;
        /// <summary>
        /// Repository behind every action; each call gets the controller's uow as its first
        /// argument.
        /// </summary>
        private readonly IЗакупкаRepository _закупкаRepository;

        /// <summary>
        /// Конструктор
        /// </summary>
        public PurchasesLinksController(IUnitOfWorkFactory uowFactory, IЗакупкаRepository закупкаRepository, EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper)
            : base(uowFactory)
        {
            _закупкаRepository = закупкаRepository;
            _заказчикRepositoryWrapper = заказчикRepositoryWrapper;
        }

        /// <summary>
        /// Получить связи.
        /// </summary>
        [HttpPost]
        [Route("GetLinks")]
        public IList<СвязьИзвещенияСПозициейПГ> GetLinks([FromBody]PurchasesFilter filter)
        {
            // The repository reads through uow, so it must run inside this scope; the scope ends
            // when the method returns.
            using (BeginTransaction())
            {
                // The client filter is mapped to the repository's own filter type before the query
                // runs.
                return _закупкаRepository.GetСвязиИзвещенияИПозицияПГ(uow,
                    PurchasesFilterMapper.ToЗакупкаGetAllFilter(filter));
            }
        }

        /// <summary>
        /// Проверка наличия связи.
        /// </summary>
        [HttpGet]
        [Route("HasLink")]
        public bool HasLink(string ikz, string regNumber)
        {
            using (BeginTransaction())
            {
                // True or false comes straight from the repository for the given ikz and regNumber
                // pair.
                return _закупкаRepository.ЕстьСвязьСПозициейПг(uow, ikz, regNumber);
            }
        }

        /// <summary>
        /// Метод для расчета общей выделенной суммы по бюджетам.
        /// </summary>
        /// <param name="customerId">Заказчик.</param>
        /// <param name="year">Бюджет.</param>
        [HttpGet]
        [Route("GetFinDto")]
        public ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(int customerId, int year)
        {
            using (BeginTransaction())
            {
                // customerId and year are passed through unchanged; the repository builds the DTO.
                return _закупкаRepository.CalcИспользованоФинОбеспечениеDto(uow, customerId, year);
            }
        }
    }
}
