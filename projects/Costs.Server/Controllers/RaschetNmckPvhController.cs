namespace Costs.Server.Controllers
{
    using System.Net.Http;
    using System.Web.Http;
    using Costs.Domain.РасчетНМЦК.ПВХ;
    using Mirivex.Clr;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер расчета НМЦК ПВХ.
    /// </summary>
    [RoutePrefix("api/RaschetNmckPvh")]
    public class RaschetNmckPvhController : EntityController<РасчетНМЦКПвх>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="uow">УоВ.</param>
        /// <param name="repository">Не обернутый в сервисный репозиторий репозиторий сущности.</param>
        /// <param name="log">Лог.</param>
        public RaschetNmckPvhController(IUnitOfWorkFactory uow, IRepository<РасчетНМЦКПвх> repository, ILog log)
            : base(uow, repository, new DummyValidator<РасчетНМЦКПвх>(), log)
        {
        }
    }
}
