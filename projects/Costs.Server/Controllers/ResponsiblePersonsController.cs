namespace Costs.Server.Controllers
{
    using System.Web.Http;
    using Costs.Domain.Справочники;
    using Costs.Server.Security;
    using Mirivex.Clr;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер ресурса "ОтветственныеЛица".
    /// </summary>
    [RoutePrefix("api/ResponsiblePersons")]
    public class ResponsiblePersonsController : EntityController<ОтветственноеЛицо>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="uow">УоВ.</param>
        /// <param name="repository">Не обернутый в сервисный репозиторий репозиторий сущности.</param>
        /// <param name="costsSecurityManager">Менеджер безопасности.</param>
        /// <param name="log">Лог.</param>
        public ResponsiblePersonsController(IUnitOfWorkFactory uow, IRepository<ОтветственноеЛицо> repository, ICostsSecurityManager costsSecurityManager, ILog log)
            : base(uow, repository, new DummyValidator<ОтветственноеЛицо>(), log, costsSecurityManager)
        {
        }
    }
}
